/*
 * Fetches advisor contacts and application recommendations for a postal code from a JSON web
 * service and passes the results to caller callbacks. Each request creates its own
 * ExtendedWebClient and passes the callback as the async user state. The completion handler
 * recovers the callback from e.UserState. Transport errors reach the callback as the exception.
 * Parse or processing failures are swallowed and reported as a null list with a null exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using AgrarWetter.Models.RegionalService;
using AgrarWetter.Utils.CustomComponents;
using ServiceStack;
using ServiceStack.Text;

namespace AgrarWetter.Classes
{
    public class RegionalService : IRegionalService
    {
        #region Fields

        private const string ServiceBaseUrl = "http://regionalservice.example/";
        private const string AdvisorServiceBaseUrl = ServiceBaseUrl + "AdvisorServiceV2.svc/json/";
        private const string ApplicationRecommendationServiceBaseUrl = ServiceBaseUrl + "ApplicationRecommendationService.svc/cleanjson/";

        #endregion
        #region Ctor

        #endregion

        #region Methods

        public void GetAdvisorByZip(Action<List<Advisor>, Exception> callback, string zipCode)
        {
            var url = string.Format("{0}GetAdvisorByZip?zipCode={1}", AdvisorServiceBaseUrl, zipCode);

            var client = new ExtendedWebClient { Encoding = Encoding.UTF8 };
            client.DownloadStringCompleted += WebClientOnGetAdvisorCompleted;
            client.DownloadStringAsync(new Uri(url), callback);
        }

        public void GetApplicationRecommendationByZip(
            Action<List<ApplicationRecommendation>, Exception> callback, string zipCode)
        {
            // The service is always asked for at most three recommendations.
            var url = string.Format("{0}GetApplicationRecommendationsByZip?zipCode={1}&topCount={2}",
                                    ApplicationRecommendationServiceBaseUrl, zipCode, 3);
            var client = new ExtendedWebClient { Encoding = Encoding.UTF8 };
            
            client.DownloadStringCompleted += WebClientOnGetApplicationRecommendationCompleted;
            client.DownloadStringAsync(new Uri(url), callback);
        }

        #region Private

        private void WebClientOnGetAdvisorCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // If the user state is not the expected delegate type, the result is dropped without
            // notice.
            var callback = e.UserState as Action<List<Advisor>, Exception>;

            if (callback == null)
            {
                return;
            }

            if (e.Error != null)
            {
                callback(null, e.Error);
                return;
            }

            // Stays null when the response is an empty list, so callers get null rather than an
            // empty list.
            List<Advisor> advisors = null;

            try
            {
                var rawAdvisors = e.Result.FromJson<List<Advisor>>();

                foreach (var advisor in rawAdvisors)
                {
                    if (string.IsNullOrEmpty(advisor.Mobile))
                    {
                        // When no mobile number is given, Phone is split at "bzw." or "oder". Only
                        // a split into exactly two parts is applied: "A bzw. B" gives Phone "A "
                        // and Mobile " B", with spaces kept. A null Phone throws here and empties
                        // the whole result through the catch.
                        var phones =
                            advisor.Phone.Replace("bzw.", "|").Replace("oder", "|").Split('|');

                        if (phones.Count() == 2)
                        {
                            advisor.Phone = phones[0];
                            advisor.Mobile = phones[1];
                        }
                    }

                    if (advisors == null)
                    {
                        advisors = new List<Advisor>();
                    }

                    advisors.Add(advisor);

                    // Specialized-crop advisors appear twice, once as-is and once as a Vegetable
                    // copy that carries only the listed fields.
                    if (advisor.Type == CropType.SpecializedCrop)
                    {
                        advisors.Add(new Advisor
                            {
                                BigPicture = advisor.BigPicture,
                                Mobile = advisor.Mobile,
                                Name = advisor.Name,
                                Phone = advisor.Phone,
                                Picture = advisor.Picture,
                                Type = CropType.Vegetable
                            });
                    }
                }
            }
            catch
            {
                // Any exception discards the partly built list as well.
                advisors = null;
            }


            // The error argument is null even when parsing failed.
            callback(advisors, null);
        }

        private void WebClientOnGetApplicationRecommendationCompleted(
            object sender, DownloadStringCompletedEventArgs e)
        {
            var callback = e.UserState as Action<List<ApplicationRecommendation>, Exception>;

            if (callback == null)
            {
                return;
            }

            if (e.Error != null)
            {
                callback(null, e.Error);
                return;
            }

            // Null when the response is empty or parsing fails, as with advisors.
            List<ApplicationRecommendation> colRecommendations = null;

            try
            {
                var rawApplicationRecommendations =
                    e.Result.FromJson<List<ApplicationRecommendation>>();

                foreach (var applicationRecommendation in rawApplicationRecommendations)
                {
                    if (colRecommendations == null)
                    {
                        colRecommendations = new List<ApplicationRecommendation>();
                    }

                    colRecommendations.Add(applicationRecommendation);
                }
            }
            catch
            {
                colRecommendations = null;
            }

            callback(colRecommendations, null);
        }

        #endregion

        #endregion

        #region Nested types

        /// <summary>
        /// Advisor.Type is compared with these values; Vegetable entries are also produced by
        /// duplicating specialized-crop advisors.
        /// </summary>
        public enum CropType
        {
            Unknown = 0,
            Agriculture = 1,
            SpecializedCrop = 2,
            Vegetable = 3
        }

        #endregion
    }
}
