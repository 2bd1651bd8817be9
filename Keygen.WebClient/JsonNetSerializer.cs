/*
 * Plugs Newtonsoft.Json into RestSharp so request bodies and responses share one set of settings:
 * compact output, null properties left out, and dates written as ISO text in UTC. The shared
 * Default instance is the one RestWebService gives to every request it builds.
 */
using System;
using RestSharp;
using RestSharp.Serialization;
using RestSharp.Serializers;
using RestSharp.Deserializers;
using Newtonsoft.Json;

namespace Keygen.WebClient
{
  public class JsonNetSerializer : IRestSerializer
  {
    /// <summary>
    /// This is a shared static field, so any change to its Settings reaches every request that uses
    /// it.
    /// </summary>
    public static JsonNetSerializer Default = new JsonNetSerializer();

    public const string JsonContent = "application/json";

    public string ContentType { get; set; } = JsonContent;

    public string[] SupportedContentTypes { get; } =
    {
      JsonContent,
      "text/json", 
      "text/x-json",
      "text/javascript", 
      "*+json" 
    };

    public DataFormat DataFormat => DataFormat.Json;

    // Paramètres de sérialisation JSON
    public JsonSerializerSettings Settings { get; set; } = new JsonSerializerSettings()
    {
      Formatting = Formatting.None,
      NullValueHandling = NullValueHandling.Ignore,
      DateFormatHandling = DateFormatHandling.IsoDateFormat,
      DateTimeZoneHandling = DateTimeZoneHandling.Utc,
    };

    public string Serialize(object obj)
    {
      return JsonConvert.SerializeObject(obj, this.Settings);
    }

    #pragma warning disable CS0809
    [Obsolete]
    public string Serialize(Parameter parameter)
    {
      // Serializes only the parameter's Value, using the same settings as Serialize(object).
      return JsonConvert.SerializeObject(parameter.Value, this.Settings);
    }
    #pragma warning restore CS0809

    public T Deserialize<T>(IRestResponse response)
    {
      return JsonConvert.DeserializeObject<T>(response.Content, this.Settings);
    }
  }
}
