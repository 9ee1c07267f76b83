/*
 * Declares the two sign-in steps: build the URL, then exchange the code.
 */
using System;

namespace CIAM_Module
{
    public interface ICiamAuthentication
    {
        Uri GetCiamAuthenticationUrl();
        JwtResponse GetAccessJwtToken(string authCode, string responseState);
    }
}
