/*
 * Exceptions that CheckResponse raises for failed calls: WebConnectionException for gateway and
 * availability errors, and its subclass WebAuthException for 401 and 403 replies. Each constructor
 * passes the message through ReplaceEmpty with a class default, and the Exception-only overloads
 * always use that default.
 */
using System;

namespace Keygen.WebClient
{
  using Veldevo.Core.Extensions;

  public class WebConnectionException : Exception
  {
    private const string ErrorMessage = "Connexion invalide au service Web.";

    public WebConnectionException(string message = null) : base(message.ReplaceEmpty(ErrorMessage))
    {
    }

    public WebConnectionException(string message, Exception e) : base(message.ReplaceEmpty(ErrorMessage), e)
    {
    }

    public WebConnectionException(Exception e) : base(ErrorMessage, e)
    {
    }
  }

  public class WebAuthException : WebConnectionException
  {
    private const string ErrorMessage = "Erreur d'authentification client.";

    public WebAuthException(string message = null) : base(message.ReplaceEmpty(ErrorMessage))
    {
    }

    public WebAuthException(string message, Exception e) : base(message.ReplaceEmpty(ErrorMessage), e)
    {
    }

    public WebAuthException(Exception e) : base(ErrorMessage, e)
    {
    }
  }
}
