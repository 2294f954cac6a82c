// Stand-in for the ITS data search service and the poster image host, which can't be had here.
// It answers the four operations ZalvaTo calls, as SOAP over basicHttpBinding, from
// catalogue.json, and serves the JPEG files in posters/ over plain HTTP. Titles registered with
// AddMovieData keep their new ITS id only while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using System.Web.Script.Serialization;

namespace ZalvaTo.Stubs
{
    [ServiceContract(Name = "IDataSearch", Namespace = "http://tempuri.org/")]
    public interface IDataSearchStub
    {
        [OperationContract]
        string SearchByTitle(string movieTitle);

        [OperationContract]
        string GetMovieData(int movieID, int itsMovieID);

        [OperationContract]
        string GetAttributes();

        [OperationContract]
        int AddMovieData(int movieTMDBID);
    }

    public class Catalogue
    {
        public List<MovieData> Titles { get; set; }

        public List<FeatureAttribute> Attributes { get; set; }
    }

    /// <summary>
    /// One instance serves every call, one at a time, so AddMovieData needs no lock.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class DataSearchStub : IDataSearchStub
    {
        private readonly Catalogue catalogue;
        private readonly JavaScriptSerializer jSS = new JavaScriptSerializer();

        public DataSearchStub(Catalogue catalogue)
        {
            this.catalogue = catalogue;
        }

        /// <summary>
        /// Every title holding all the words, ignoring case, with its release date in front.
        /// Nothing found gives an empty reply.
        /// </summary>
        public string SearchByTitle(string movieTitle)
        {
            string[] words = movieTitle.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

            List<MovieSearchList> found = catalogue.Titles
                .Where(t => words.All(w => t.MovieTitle.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0))
                .Select(t => new MovieSearchList { MovieID = t.TMDBID, ITSMovieID = t.ITSID, MovieTitle = t.ReleaseDate + " " + t.MovieTitle })
                .ToList();

            return found.Count == 0 ? string.Empty : jSS.Serialize(found);
        }

        public string GetMovieData(int movieID, int itsMovieID)
        {
            MovieData movie = Find(movieID);

            return movie == null ? string.Empty : jSS.Serialize(movie);
        }

        public string GetAttributes()
        {
            return jSS.Serialize(catalogue.Attributes);
        }

        /// <summary>
        /// Gives a title without an ITS id the next free one and returns its id; 0 for an unknown
        /// title.
        /// </summary>
        public int AddMovieData(int movieTMDBID)
        {
            MovieData movie = Find(movieTMDBID);

            if (movie == null)
                return 0;

            if (movie.ITSID == 0)
                movie.ITSID = catalogue.Titles.Max(t => t.ITSID) + 1;

            return movie.ITSID;
        }

        private MovieData Find(int tmdbID)
        {
            return catalogue.Titles.FirstOrDefault(t => t.TMDBID == tmdbID);
        }
    }

    /// <summary>
    /// Hosts the service at http://localhost:port/engine/services/wcf/its/datasearch.svc and the
    /// posters under http://localhost:port/images/: any path there ending in a poster's file name
    /// gets that file. The poster prefix takes the host "*", as Mono's ServiceHost does for the
    /// same port.
    /// </summary>
    public class StubHost
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string posterDir;

        public StubHost(int port, string dataDir)
        {
            string json = File.ReadAllText(Path.Combine(dataDir, "catalogue.json"));
            Catalogue catalogue = new JavaScriptSerializer().Deserialize<Catalogue>(json);
            posterDir = Path.Combine(dataDir, "posters");

            listener.Prefixes.Add("http://*:" + port + "/images/");
            listener.Start();
            new Thread(ServePosters) { IsBackground = true }.Start();

            ServiceHost host = new ServiceHost(new DataSearchStub(catalogue), new Uri("http://localhost:" + port + "/engine/services/wcf/its/datasearch.svc"));
            host.AddServiceEndpoint(typeof(IDataSearchStub), new BasicHttpBinding(), string.Empty);
            host.Open();
        }

        private void ServePosters()
        {
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    string file = Path.Combine(posterDir, Path.GetFileName(context.Request.Url.AbsolutePath));

                    if (File.Exists(file))
                    {
                        byte[] data = File.ReadAllBytes(file);
                        context.Response.ContentType = "image/jpeg";
                        context.Response.OutputStream.Write(data, 0, data.Length);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }

                    context.Response.Close();
                }
                catch
                {
                }
            }
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8733;

            new StubHost(port, AppDomain.CurrentDomain.BaseDirectory);
            Console.WriteLine("ITS data search stand-in and poster host on http://localhost:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
