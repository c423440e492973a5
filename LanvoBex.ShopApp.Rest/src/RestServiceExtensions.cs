/*
 * Checks that throw for failed Refit responses, mapping Refit errors through GenerateException;
 * the generic form returns the content once the checks pass.
 */
using LanvoBex.ShopApp.Rest.Extensions;
using Refit;

namespace LanvoBex.ShopApp.Rest
{
    public static class RestServiceExtensions
    {
        public static void EnsureSuccess(this IApiResponse response)
        {
            if (response == null)
            {
                throw new System.NullReferenceException();
            }

            if (!response.IsSuccessStatusCode)
            {
                throw (response.Error as ApiException)?.GenerateException() ?? response.Error;
            }

            // Reached only with a success status; any error Refit still attached is thrown
            // unchanged.
            if (response.Error != null)
            {
                throw response.Error;
            }
        }

        /// <summary>
        /// Runs the same checks in the same order as the non-generic form. Content is returned only
        /// after both the status and Error checks pass, and it may still be null.
        /// </summary>
        public static T EnsureSuccess<T>(this IApiResponse<T> response)
        {
            if (response == null)
            {
                throw new System.NullReferenceException();
            }

            if (!response.IsSuccessStatusCode)
            {
                throw (response.Error as ApiException)?.GenerateException() ?? response.Error;
            }

            if (response.Error != null)
            {
                throw response.Error;
            }

            return response.Content;
        }
    }
}
