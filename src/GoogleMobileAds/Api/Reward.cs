/*
 * Event data for a granted reward, giving its type and amount.
 */
using System;
namespace GoogleMobileAds.Api
{
    public class Reward : EventArgs
    {
        public Reward() { }
        public string Type { get; set; }
        public double Amount { get; set; }
    }
}
