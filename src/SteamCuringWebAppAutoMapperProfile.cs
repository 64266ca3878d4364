/*
 * Holds no mappings; the web module registers this assembly's profiles.
 */
using AutoMapper;

namespace Zalvotia.Ics.SteamCuring.Web;

public class SteamCuringWebAppAutoMapperProfile : Profile
{
    public SteamCuringWebAppAutoMapperProfile()
    {
    }
}
