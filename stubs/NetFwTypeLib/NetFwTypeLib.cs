// Stands in for the Windows Firewall COM type library (NetFwTypeLib, HNetCfg.FwMgr): declarations only, nothing creates them here.
namespace NetFwTypeLib
{
    public enum NET_FW_SERVICE_TYPE_
    {
        NET_FW_SERVICE_UPNP = 1
    }

    public interface INetFwService
    {
        bool Enabled { get; set; }
    }

    public interface INetFwServices
    {
        INetFwService Item(NET_FW_SERVICE_TYPE_ svcType);
    }

    public interface INetFwProfile
    {
        bool FirewallEnabled { get; }
        INetFwServices Services { get; }
    }

    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
    }

    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
    }
}
