/*
 * Wraps the remote data-search service for the app: each public method opens a DataSearchClient,
 * points it at the configured ServiceURL, makes one call that returns JSON text, closes the
 * client, and deserializes that text with JavaScriptSerializer. The three methods share no state
 * and need no call order. Any failure along the way, whether in the call, an empty reply or
 * unparsable JSON, ends in a null return rather than an exception, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.Web.Script.Serialization;
using ZalvaTo.ITSDataSearch;

namespace ZalvaTo
{
    /// <summary>
    /// Target shape for each element of the JSON array from GetAttributes. FeatureOption starts as
    /// an empty string, so a key missing from the JSON leaves "" rather than null.
    /// </summary>
    public class FeatureAttribute
    {
        public bool IsChecked {
            get;
            set;
        }

        public string FeatureOption { get; set; } = string.Empty;
    }

    class ITSHandler
    {
        public ITSHandler()
        {

        }

        public List<FeatureAttribute> GetAttributes()
        {
            var rstValue = string.Empty;
            List<FeatureAttribute> attList = null;

            try
            {
                using (var client = new DataSearchClient())
                {
                    var localAddr = Properties.Settings.Default.ServiceURL;
                    // Replaces the endpoint address from the client's configuration with the
                    // ServiceURL setting. This must happen before the call for the setting to take
                    // effect.
                    client.Endpoint.Address = new EndpointAddress(localAddr);

                    rstValue = client.GetAttributes();

                    client.Close();
                }
            }
            catch
            {
                // Any exception, such as an unreachable service, a fault or a timeout, is folded
                // into the same empty result as a blank reply.
                rstValue = string.Empty;
            }

            // A reply that is empty or only whitespace skips deserialization, so attList stays
            // null.
            if(rstValue.Trim().Length > 0)
            {
                try
                {
                    var jSS = new JavaScriptSerializer();
                    attList = jSS.Deserialize<List<FeatureAttribute>>(rstValue);
                }
                catch
                {
                    // Malformed JSON also yields null, so the caller cannot tell it apart from a
                    // failed call.
                    attList = null;
                }
            }

            return attList;
        }

        public MovieData GetMovieData(int itsMovieID, int tmdbID)
        {
            var rstValue = string.Empty;
            MovieData movieItem = null;

            try
            {
                using (var client = new DataSearchClient())
                {
                    var localAddr = Properties.Settings.Default.ServiceURL;
                    client.Endpoint.Address = new EndpointAddress(localAddr);

                    // The service takes the TMDB ID first, the reverse of this method's parameter
                    // order.
                    rstValue = client.GetMovieData(tmdbID, itsMovieID);

                    client.Close();
                }
            }
            catch
            {
                rstValue = string.Empty;
            }

            if (rstValue.Trim().Length > 0)
            {
                try
                {
                    var jSS = new JavaScriptSerializer();
                    movieItem = jSS.Deserialize<MovieData>(rstValue);
                }
                catch
                {
                    movieItem = null;
                }
            }

            return movieItem;
        }

        public List<MovieSearchList> SearchMovieTitle(string title)
        {
            var rstValue = string.Empty;
            List<MovieSearchList> movieList = null;

            try
            {
                using (var client = new DataSearchClient())
                {
                    var localAddr = Properties.Settings.Default.ServiceURL;
                    client.Endpoint.Address = new EndpointAddress(localAddr);

                    // The title is passed to the service as given, with no trimming or empty check
                    // here.
                    rstValue = client.SearchByTitle(title);

                    client.Close();
                }
            }
            catch
            {
                rstValue = string.Empty;
            }

            if (rstValue.Trim().Length > 0)
            {
                try
                {
                    var jSS = new JavaScriptSerializer();
                    movieList = jSS.Deserialize<List<MovieSearchList>>(rstValue);
                }
                catch
                {
                    movieList = null;
                }
            }

            return movieList;
        }

    }
}
