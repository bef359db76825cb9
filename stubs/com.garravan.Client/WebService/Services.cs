// Stands in for the proxies of the licensing web services (activation, licence file, floating
// network licence). The programs only pass them to the licence classes, whose server refuses.
namespace com.garravan.Client.WebService.XmlActivationService
{
    public class XmlActivationService
    {
    }
}

namespace com.garravan.Client.WebService.XmlLicenseFileService
{
    public class XmlLicenseFileService
    {
    }
}

namespace com.garravan.Client.WebService.XmlNetworkFloatingService
{
    public class XmlNetworkFloatingService
    {
    }
}
