/*
 * Holds the detail record for one movie. GetMovieData fills it by deserializing JSON, which uses
 * the public setters and the parameterless constructor. Any integer field absent from the JSON
 * stays 0, and any string field stays null.
 */
namespace ZalvaTo
{
    public class MovieData
    {
        public string Distributor
        {
            get;
            set;
        }

        public string Genre
        {
            get;
            set;
        }

        public string IMDBID
        {
            get;
            set;
        }

        public int ITSID
        {
            get;
            set;
        }


        public string MovieTitle
        {
            get;
            set;
        }


        public string Poster
        {
            get;
            set;
        }


        public string Rating
        {
            get;
            set;
        }


        public string ReleaseDate
        {
            get;
            set;
        }


        public int RunTime
        {
            get;
            set;
        }

        public string Synopsis
        {
            get;
            set;
        }


        public int TMDBID
        {
            get;
            set;
        }

        /// <summary>
        /// JavaScriptSerializer needs this parameterless constructor to create the instance before
        /// it sets the properties.
        /// </summary>
        public MovieData()
        {
            
        }
    }
}
