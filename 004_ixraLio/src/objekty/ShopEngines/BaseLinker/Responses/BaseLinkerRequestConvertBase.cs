/*
 * Defines the status, error_message and error_code fields shared by every BaseLinker response,
 * plus a read-only converter that turns the status string into ResponseStatus.
 * StorageSpecificResponseBaseClass adds a storage_id for replies tied to one storage.
 */
using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses
{
  public abstract class BaseLinkerResponseBaseClass
  {
    [JsonConverter(typeof(ResponseStatusConverter))]
    public ResponseStatus status { get; set; }

    public string error_message { get; set; }

    public string error_code { get; set; }
  }

  public class ResponseStatusConverter : JsonConverter
  {
    public override bool CanRead
    {
      get
      {
        return true;
      }
    }

    public override bool CanWrite
    {
      get
      {
        return false;
      }
    }

    public override bool CanConvert(Type objectType)
    {
      return objectType == typeof(ResponseStatus);
    }

    /// <summary>
    /// Accepts only a string token and only the exact texts SUCCESS and ERROR. A number, a null or
    /// another case throws JsonSerializationException, which BaseLinkerConnector catches and
    /// reports in ErrorMsg. The token is loaded into a separate reader that copies the outer
    /// reader's culture and parsing settings, and is then read as a string.
    /// </summary>
    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
      ResponseStatus result;

      if (reader.TokenType != JsonToken.String)
      {
        throw new JsonSerializationException("Status odpowiedzi powinien być opisany typem string. Napotkany typ: " + reader.TokenType.ToString());
      }

      using (var subReader = JToken.Load(reader).CreateReader())
      {
        subReader.Culture = reader.Culture;
        subReader.DateParseHandling = reader.DateParseHandling;
        subReader.DateTimeZoneHandling = reader.DateTimeZoneHandling;
        subReader.FloatParseHandling = reader.FloatParseHandling;

        string response = subReader.ReadAsString();
        switch (response)
        {
          case "SUCCESS":
            result = ResponseStatus.SUCCESS;
            break;
          case "ERROR":
            result = ResponseStatus.ERROR;
            break;
          default:
            throw new JsonSerializationException(string.Format("Wartość '{0}' nie jest prawidłowym statusem odpowiedzi BaseLinkera", response));
        }
      }

      return result;
    }

    /// <summary>
    /// Writing is not supported, and serializing a status through this method throws.
    /// </summary>
    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
      throw new JsonException("Konwerter 'ResponseStatusConverter' służy tylko do deserializacji.");
    }
  }

  public class StorageSpecificResponseBaseClass : BaseLinkerResponseBaseClass
  {
    public string storage_id { get; set; }
  }
}
