// Stand-in for the analytics service (Firebase.Analytics): events are written to the log.
using System.Linq;
using UnityEngine;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public const string EventSelectContent = "select_content";
        public const string EventSpendVirtualCurrency = "spend_virtual_currency";
        public const string ParameterContentType = "content_type";
        public const string ParameterItemId = "item_id";
        public const string ParameterItemName = "item_name";
        public const string ParameterValue = "value";
        public const string ParameterVirtualCurrencyName = "virtual_currency_name";

        public static void LogEvent(string name, params Parameter[] parameters)
        {
            // Unlike Firebase, which records the event for upload, nothing is sent here; one log
            // line lists the name and each name=value pair.
            Debug.Log("analytics: " + name + " " + string.Join(", ", parameters.Select(p => p.ToString())));
        }
    }

    public class Parameter
    {
        readonly string name;
        readonly object value;

        public Parameter(string parameterName, string parameterValue)
        {
            name = parameterName;
            value = parameterValue;
        }

        public Parameter(string parameterName, long parameterValue)
        {
            name = parameterName;
            value = parameterValue;
        }

        public override string ToString() => name + "=" + value;
    }
}
