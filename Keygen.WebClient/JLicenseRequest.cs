/*
 * Copies a LicenseRequestData into a flat object that becomes the JSON body of a license request,
 * reducing the license type to a single trial flag.
 */
using System;
using Keygen.Services;

namespace Keygen.WebClient
{
  class JLicenseRequest
  {
    public bool IsTrial { get; set; }
    public string Vendor { get; set; }
    public string AccountName { get; set; }
    public string Product { get; set; }
    public string UserName { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string Note { get; set; }

    public static JLicenseRequest Create(LicenseRequestData data)
    {
      // Any type other than Trial yields IsTrial false, and a null data would throw here, so the
      // caller checks it before this call.
      return new JLicenseRequest()
      {
        IsTrial = data.Type == LicenseTypes.Trial,
        Vendor = data.Vendor,
        AccountName = data.AccountName,
        Product = data.Product,
        UserName = data.UserName,
        FirstName = data.FirstName,
        LastName = data.LastName,
        Email = data.Email,
        Note = data.Note
      };
    }
  }
}
