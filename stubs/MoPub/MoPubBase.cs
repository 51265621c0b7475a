// Stand-in for the MoPub SDK's configuration types, an ad service that can't be had here.
public class MoPubBase
{
    public class SdkConfiguration
    {
        public string AdUnitId;
        public MediatedNetwork[] MediatedNetworks;
    }

    public class MediatedNetwork
    {
    }

    public static class SupportedNetwork
    {
        public class AdMob : MediatedNetwork
        {
        }

        public class Unity : MediatedNetwork
        {
        }

        public class AppLovin : MediatedNetwork
        {
        }

        public class Facebook : MediatedNetwork
        {
        }

        public class IronSource : MediatedNetwork
        {
        }
    }
}
