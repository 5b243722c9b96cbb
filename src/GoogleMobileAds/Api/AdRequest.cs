namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Targeting for one ad load; built with AdRequest.Builder.
    /// </summary>
    public class AdRequest
    {
        private AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
