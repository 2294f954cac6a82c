/*
 * Holds one title-search hit, deserialized from JSON by SearchMovieTitle.
 */
namespace ZalvaTo
{
    public class MovieSearchList
    {
        public int ITSMovieID
        {
            get;
            set;
        }

        public int MovieID
        {
            get;
            set;
        }

        public string MovieKey
        {
            get
            {
                // Joins both IDs into a single read-only key, e.g. MovieID 603 and ITSMovieID 12
                // give "603,12".
                return MovieID.ToString() + "," + ITSMovieID.ToString();
            }
        }

        public string MovieTitle
        {
            get;
            set;
        }

    }
}
