// Stand-in for Unity Analytics (UnityEngine.Analytics): it keeps the custom events, with a copy
// of their data, and the transactions it is sent.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public record AnalyticsEvent(string name, Dictionary<string, object> data);

    public record AnalyticsTransaction(string productId, decimal amount, string currency, string receipt, string signature);

    public static class Analytics
    {
        public static readonly List<AnalyticsEvent> events = new List<AnalyticsEvent>();
        public static readonly List<AnalyticsTransaction> transactions = new List<AnalyticsTransaction>();

        static Analytics()
        {
            Time.Resetting += () => { events.Clear(); transactions.Clear(); };
        }

        /// <summary>
        /// Returns nothing in this stub, whereas Unity Analytics' CustomEvent and Transaction each
        /// return an AnalyticsResult.
        /// </summary>
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            events.Add(new AnalyticsEvent(customEventName, new Dictionary<string, object>(eventData)));
        }

        public static void Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature)
        {
            transactions.Add(new AnalyticsTransaction(productId, amount, currency, receiptPurchaseData, signature));
        }
    }
}
