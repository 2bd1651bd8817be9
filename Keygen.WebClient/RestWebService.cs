using System;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace Keygen.WebClient
{
  using Veldevo.Core.Extensions;

  public abstract class RestWebService
  {
    public string WebAddress { get; set; }

    protected RestClient GetClient()
    {
      var client = new RestClient(WebAddress);
      this.InitializeClient(client);
      return client;
    }

    protected virtual void InitializeClient(RestClient client)
    {
      // Valeurs par défaut
      client.Timeout = 60_000;              // Timeout : Obtaining a connection from the pool or the time it takes to establish the connection to the remote host [Milliseconds] (https://restsharp.dev/v106/#timeout)
      client.ReadWriteTimeout = 300_000;    // ReadWriteTimeout : The time it takes to send and receive data over an established connection [Milliseconds] (https://restsharp.dev/v106/#timeout)
    }

    protected RestRequest GetRequest(string source, Method method)
    {
      var request = new RestRequest(source, method);
      request.JsonSerializer = JsonNetSerializer.Default;
      this.InitializeRequest(request);
      return request;
    }

    protected virtual void InitializeRequest(RestRequest request)
    {
    }

    protected virtual IRestResponse ExecuteRequest(IRestRequest request, IRestClient client = null)
    {
      // Without a client, a new one is built per call, re-applying timeouts and authentication
      // each time.
      client = client ?? this.GetClient();
      IRestResponse response = client.Execute(request);
      // Throws for any failure except 404, so callers see either content or an exception, with 404
      // passed through.
      CheckResponse(response);
      return response;
    }

    protected byte[] ExecuteRaw(IRestRequest request)
    {
      return this.ExecuteRequest(request).RawBytes;
    }

    protected string Execute(IRestRequest request)
    {
      return this.ExecuteRequest(request).Content;
    }

    protected T Execute<T>(IRestRequest request) where T : new()
    {
      string content = this.Execute(request);
      // Uses Json.NET default settings, not JsonNetSerializer.Default, so the UTC and null-ignore
      // options do not apply here.
      return JsonConvert.DeserializeObject<T>(content);
    }

    protected void Execute(string source, Method method)
    {
      var request = this.GetRequest(source, method);
      this.Execute(request);
    }

    #region Méthodes spécifiques au Json

    protected JToken ExecuteJson(IRestRequest request, IRestClient client = null)
    {
      var response = this.ExecuteRequest(request, client);
      // A missing item yields null instead of an exception, matching the 404 pass-through in
      // CheckResponse.
      if (response.StatusCode == HttpStatusCode.NotFound) return null;

      return GetJson(response);
    }

    protected T ExecuteJson<T>(IRestRequest request, string field = null) where T : class
    {
      var json = this.ExecuteJson(request);
      // A missing field or a 404 both end up as null; no exception is raised.
      if (!string.IsNullOrEmpty(field)) json = json?[field];
      return json?.ToObject<T>();
    }

    #endregion

    #region Méthodes statiques

    protected static void CheckResponse(IRestResponse response)
    {
      // Est-ce réussi ?
      if (response.IsSuccessful) return;

      // La réponse est une erreur
      // D'abord traiter le cas spécial des élément non trouvés
      if (response.StatusCode == HttpStatusCode.NotFound) return;

      // The service's JSON message takes priority; the transport error text is used only when the
      // body has none.
      string error = GetJsonError(response).ReplaceEmpty(response.ErrorMessage);

      switch (response.StatusCode)
      {
        // 401 and 403 become WebAuthException so callers can tell credential problems apart.
        case HttpStatusCode.Unauthorized: // 401
        case HttpStatusCode.Forbidden: // 403
          throw new WebAuthException(error);
        // Gateway and availability errors are treated as connection failures, not as request
        // errors.
        case HttpStatusCode.BadGateway: // 502
        case HttpStatusCode.ServiceUnavailable: // 503
        case HttpStatusCode.GatewayTimeout: // 504
          throw new WebConnectionException(error);
        case HttpStatusCode.BadRequest: // 400
          throw new InvalidOperationException(error.ReplaceEmpty("Requête invalide."));

        // Any other status, including a status of 0 when no response arrived, becomes
        // InvalidOperationException.
        default:
          throw new InvalidOperationException(error.ReplaceEmpty("Erreur de service Web interne."));
      }
    }

    /// <summary>
    /// Extrait le contenu texte JSON d'une réponse Web
    /// </summary>
    protected static JToken GetJson(IRestResponse response)
    {
      // Pas de réponse ?
      var content = response.Content;
      // An empty body or one that is not valid JSON both give null, so error extraction never
      // throws on bad content.
      if (string.IsNullOrEmpty(content)) return null;

      // Décoder la syntaxe JSON
      try { return JToken.Parse(content); }
      catch { return null; }
    }

    /// <summary>
    /// Extrait le message d'une réponse JSON
    /// </summary>
    protected static string GetJsonError(IRestResponse response)
    {
      return GetJsonError(GetJson(response));
    }

    protected static string GetJsonError(JToken json)
    {
      if (json == null) return null;

      // ASP.NET
      try
      {
        // Suivant le cas, ASP ou node.js utilisent message ou error

        return (string)json["Message"] ?? (string)json["message"] ?? (string)json["error"] ?? (string)json["Error"];
      }
      catch { return null; }
    }
    #endregion
  }
}
