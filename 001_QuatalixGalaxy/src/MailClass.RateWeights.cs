namespace Quatalix.Galaxy
{
    using System;
    using System.Text;

    public partial class MailClass
    {
        /// <summary>
        /// Rebuilds Weights with the weight steps the rating engine offers for this class, shape,
        /// country and postmark date. A class the engine cannot rate keeps an empty list.
        /// </summary>
        private void GetWeights()
        {
            _weights.Clear();
            int[] weights = new int[4000];
            int count = weights.Length;
            StringBuilder country = new StringBuilder(_country.Length > 0 ? _country : "UNITED STATES", 256);
            StringBuilder postmarkDate = new StringBuilder(_postmarkdate.ToString("MM/dd/yyyy"), 32);
            try
            {
                if (Quatalix.Rates.RateDll.GetRateWeights2019(GetRateDllMailClass(), GetRateDllMailpieceShape(), !NonMachinable, country,
                    weights, ref count, POSTAGE_RATES_RETAIL, postmarkDate, _documentsOnly) != 0)
                {
                    return;
                }
            }
            catch (DllNotFoundException)
            {
                return;
            }

            int[] offered = new int[Math.Min(count, weights.Length)];
            Array.Copy(weights, offered, offered.Length);
            AddWeightsToMailClass(offered);
        }
    }
}
