/*
 * An ABP module whose empty body overrides no module hooks.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SteamCuring.Web;

public class SteamCuringWebSharedModule : AbpModule
{
}
