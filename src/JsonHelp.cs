/*
 * Wraps Newtonsoft.Json serialization with fixed settings and turns any exception into an empty or
 * default result.
 */
using System;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace WelsaRia
{
    public class JsonHelp
    {
        public static string SerializeObject<T>(T obj)
        {
            try
            {
                IsoDateTimeConverter timeFormat = new IsoDateTimeConverter();
                // Dates are written in this year-month-day hour:minute:second pattern; any failure
                // returns an empty string.
                timeFormat.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
                return JsonConvert.SerializeObject(obj, timeFormat);
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static T DeserializeObject<T>(string szJson)
        {
            try
            {
                JsonSerializerSettings settings = new JsonSerializerSettings();
                // JSON nulls are skipped, so those members keep their default values; any failure,
                // including invalid JSON, returns default(T), which is null for reference types.
                settings.NullValueHandling = NullValueHandling.Ignore;
                return JsonConvert.DeserializeObject<T>(szJson, settings);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
