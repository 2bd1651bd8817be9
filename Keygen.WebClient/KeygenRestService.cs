/*
 * Talks to a license web service over REST. GetLicense reads a license for a client code with a
 * GET, and RequestLicense posts a body built by JLicenseRequest. Both calls use the same License
 * resource under the host address. The token from the constructor or ClientToken is attached as a
 * JWT bearer when each client is built, so it can be changed between calls.
 */
using System;
using RestSharp;
using RestSharp.Authenticators;
using Keygen.Services;

namespace Keygen.WebClient
{
  using Veldevo.Core.Extensions;

  public class KeygenRestService : RestWebService, IKeygenRestService
  {
    public const string DafaultToken = "YOUR_API_TOKEN";

    /// <summary>
    /// Code API du service Web, sauf pour quelques méthodes méthodes d'initialisation.
    /// </summary>
    public string ClientToken { get; set; }

    public KeygenRestService(string host, string token = null)
    {
      if (host.IsEmpty()) throw new ArgumentException($"L'adresse du service Web SX obligatoire.");
      // Trailing slashes are trimmed so the host joins cleanly with resource paths.
      this.WebAddress = host.TrimEnd('/');
      this.ClientToken = token.ReplaceEmpty(DafaultToken);
    }

    #region Interface IKeygenRestService

    private const string AddressLicense = "License";

    public string GetLicense(string clientCode)
    {
      var request = this.GetRequest(AddressLicense, Method.GET);
      request.AddQueryParameter("code", clientCode);
      // A 404 makes ExecuteJson return null, so a missing license gives null instead of an
      // exception.
      return this.ExecuteJson<string>(request);
    }

    /// <summary>
    /// Envoyer une demande d'abonnement
    /// </summary>
    public void RequestLicense(LicenseRequestData data)
    {
      var json = JLicenseRequest.Create(data ?? throw new ArgumentNullException(nameof(data)));

      var request = this.GetRequest(AddressLicense, Method.POST);
      request.AddJsonBody(json);
      this.ExecuteRequest(request);
    }

    #endregion

    protected override void InitializeClient(RestClient client)
    {
      base.InitializeClient(client);

      // Ajouter le token API, généralement ajouté par chaque méthode

      if (this.ClientToken.IsEmpty()) throw new InvalidOperationException("Authentication token is required.");
      client.Authenticator = new JwtAuthenticator(this.ClientToken);
    }

    protected override void InitializeRequest(RestRequest request)
    {
    }
  }
}
