/*
 * Declares a WebClient subclass with no members of its own, so it behaves exactly as WebClient.
 */
using System.Net;

namespace AgrarWetter.Utils.CustomComponents
{
    public class ExtendedWebClient : WebClient
    {
    }
}
