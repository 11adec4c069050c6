/*
 * Provides map helpers: GetDistanceOnRoad asks the Google Directions web service for a route over
 * the app's shared HttpClient and deserializes the JSON reply, while Distance computes a straight
 * great-circle distance locally. The four-argument GetTimeToGo feeds Distance into the
 * one-argument GetTimeToGo, which turns a distance into a travel-time label, and FormatDistance
 * labels kilometres as metres or kilometres.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using GarvaVia.Model;
using Newtonsoft.Json;

namespace GarvaVia
{
    public class BaseMapUtils
    {
        public const string GOOGLE_API_KEY = "Your-API-KEY";

        public static async Task<DirectionsResponse> GetDistanceOnRoad(double latitude, double longitude, double prelatitute, double prelongitude)
        {
            var directionResponse = new DirectionsResponse();
            var responseString = "";
            // The first coordinate pair is the origin and the prelatitute/prelongitude pair is the
            // destination; the key fills placeholder {4}.
            var url = string.Format("https://maps.google.com/maps/api/directions/json?key={4}&origin={0},{1}&destination={2},{3}&sensor=false&units=metric" +
                "", latitude, longitude, prelatitute, prelongitude, GOOGLE_API_KEY);
            HttpClient client = BaseApp<User>.Instance.GetHttpClient();
            try
            {
                HttpResponseMessage response = await client.GetAsync(url);

                // On a failed status or a thrown exception, the caller receives the empty
                // DirectionsResponse created above instead of an exception.
                if (response.IsSuccessStatusCode)
                {
                    responseString = await response.Content.ReadAsStringAsync();
                    directionResponse = JsonConvert.DeserializeObject<DirectionsResponse>(responseString);
                }
            }
            catch (Exception exception)
            {
                ErrorHandler.Instance.Report("BaseMapUtils", exception, null);
            }
            return directionResponse;
        }

        public static string FormatDistance(double distanceInKm)
        {
            // Zero or negative distances give an empty label. Below 1 km the value is shown as
            // whole metres, so 0.4567 gives "457 m". Otherwise it has one decimal, so 12.34 gives
            // "12.3 Km".
            if (distanceInKm <= 0) { return string.Empty; }
            if (distanceInKm < 1)
            {
                return string.Format("{0:0} m", distanceInKm*1000);
            }
            else
            {
                return string.Format("{0:0.0} Km", distanceInKm);
            }
        }
        public static string GetTimeToGo(double distance)
        {
            // The distance is divided by 20 to get hours. Under an hour the label is minutes plus
            // one, so 5 gives 0.25 h and "16.0 Minutter". Exactly 20 gives "1.0 Time", and 30
            // gives "1.5 Timer".
            double timeToGo = distance / 20;
            if (timeToGo < 1)
            {
                // Up to 0.01f h, a float just under 0.01, the singular "Minutt" is used; a
                // distance of exactly 0.2 already gets "Minutter".
                if (timeToGo <= 0.01f)
                    return string.Format("{0:0.0} Minutt", timeToGo * 60 + 1);
                else
                    return string.Format("{0:0.0} Minutter", timeToGo * 60 + 1);
            }
            else if (timeToGo > 1)
            {
                return string.Format("{0:0.0} Timer", timeToGo);
            }
            else
            {
                return string.Format("{0:0.0} Time", timeToGo);
            }
        }

        public static string GetTimeToGo(double lat1, double lon1, double lat2, double lon2, char unit = 'K')
        {
            // The distance comes back in the chosen unit, but the one-argument overload always
            // divides by 20, whatever that unit is.
            var distance = Distance(lat1, lon1, lat2, lon2, unit);

            return GetTimeToGo(distance);
        }

        public static double Distance(double lat1, double lon1, double lat2, double lon2, char unit = 'K')
        {
            var theta = lon1 - lon2;
            var dist = Math.Sin(Deg2rad(lat1)) * Math.Sin(Deg2rad(lat2)) + Math.Cos(Deg2rad(lat1)) * Math.Cos(Deg2rad(lat2)) * Math.Cos(Deg2rad(theta));
            // Rounding can push the cosine slightly above 1 for identical points; clamping keeps
            // Acos from returning NaN.
            dist = Math.Acos(Math.Min(dist, 1));
            dist = Rad2deg(dist);
            // Degrees times 60 gives nautical miles, and times 1.1515 gives statute miles. One
            // degree of latitude gives about 69.09 miles, or 111.19 km after the 'K' factor.
            dist = dist * 60 * 1.1515;
            // Any unit other than 'K' or 'N' leaves the result in statute miles.
            if (unit == 'K')
            {
                dist = dist * 1.609344;
            }
            else if (unit == 'N')
            {
                dist = dist * 0.8684;
            }
            return (dist);
        }

        //Function get Distance
        private static double Deg2rad(double deg)
        {
            return (deg * Math.PI / 180.0);
        }
        private static double Rad2deg(double rad)
        {
            return (rad / Math.PI * 180.0);
        }
    }
}
