/*
 * Declares the two operations a license web client offers: fetch and request.
 */
using Keygen.Services;

namespace Keygen.WebClient
{
  public interface IKeygenRestService
  {
    string GetLicense(string clientCode);

    void RequestLicense(LicenseRequestData data);
  }
}
