/*
 * Declares zip-code lookups that hand their outcome to a callback taking a result list and an
 * Exception.
 */
using System;
using AgrarWetter.Models.RegionalService;
using System.Collections.Generic;

namespace AgrarWetter.Classes
{
	public interface IRegionalService
	{
		void GetAdvisorByZip(Action<List<Advisor>, Exception> callback, string zipCode);
		void GetApplicationRecommendationByZip(Action<List<ApplicationRecommendation>, Exception> callback, string zipCode);
	}
}
