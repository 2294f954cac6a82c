using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using Xunit;
using ZalvaTo.ITSDataSearch;
using ZalvaTo.Properties;

namespace ZalvaTo.Tests
{
    /// <summary>
    /// Starts the stand-in service from stubs/ on port 8735 and points ZalvaTo's settings at it,
    /// as stubs/ZalvaTo.exe.config does for the program (Mono reads no applicationSettings from a
    /// test's config). The stand-in runs in its own process: with a ServiceHost in the test's
    /// domain, Mono can abort while that domain unloads.
    /// </summary>
    public class StubFixture : IDisposable
    {
        private readonly Process stub;

        public StubFixture()
        {
            // Both save paths sit under this one temp folder, so tests can delete them freely.
            string dir = Path.Combine(Path.GetTempPath(), "ZalvaTo.Tests");

            stub = Process.Start(new ProcessStartInfo("mono", "ITSDataSearchStub.exe 8735")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            stub.StandardOutput.ReadLine();

            Settings.Default["ServiceURL"] = "http://localhost:8735/engine/services/wcf/its/datasearch.svc";
            Settings.Default["PosterURL"] = "http://localhost:8735/images/w780/";
            Settings.Default["ThumbnailURL"] = "http://localhost:8735/images/w92/";
            Settings.Default["MetaDataPath"] = Path.Combine(dir, "Temp") + "/";
            Settings.Default["PosterPath"] = Path.Combine(dir, "Kiosk Images") + "/";
        }

        public void Dispose()
        {
            stub.Kill();
        }
    }

    public class JobTests : IClassFixture<StubFixture>
    {
        [Fact]
        public void AttributesComeFromTheService()
        {
            List<FeatureAttribute> attList = new ITSHandler().GetAttributes();

            // Assert.Equal compares the sequences in order, so the catalogue's attribute order is
            // checked as well.
            Assert.Equal(new[] { "3D", "IMAX", "Dolby Atmos", "Open Caption" }, attList.Select(a => a.FeatureOption));
        }

        [Fact]
        public void SearchListsTheTitlesHoldingEveryWord()
        {
            List<MovieSearchList> movieList = new ITSHandler().SearchMovieTitle("harbor LIGHTS");

            // Both titles hold both words in any case; 90002 has ITS id 0 because it is not yet
            // registered.
            Assert.Equal(new[] { "90002,0", "90003,4102" }, movieList.Select(m => m.MovieKey));
            Assert.Equal("2016-08-12 Harbor Lights", movieList[1].MovieTitle);
        }

        [Fact]
        public void SearchThatFindsNothingGivesNull()
        {
            Assert.Null(new ITSHandler().SearchMovieTitle("Note:  Fewer words yield more results..."));
        }

        [Fact]
        public void MovieDataIsFoundByTheTwoPartsOfMovieKey()
        {
            // Form1 splits MovieKey into the TMDB id and the ITS id, and passes them reversed.
            string[] values = "90005,4103".Split(',');

            MovieData movie = new ITSHandler().GetMovieData(int.Parse(values[1]), int.Parse(values[0]));

            Assert.Equal("Frost Line", movie.MovieTitle);
            Assert.Equal(131, movie.RunTime);
            Assert.Equal("Northlight Pictures", movie.Distributor);
        }

        [Fact]
        public void ImportRegistersTheTitleAndSavesItsFiles()
        {
            string metaDir = Settings.Default.MetaDataPath;
            string posterDir = Settings.Default.PosterPath;
            if (Directory.Exists(metaDir))
                Directory.Delete(metaDir, true);
            if (Directory.Exists(posterDir))
                Directory.Delete(posterDir, true);

            MovieData movie = new ITSHandler().GetMovieData(0, 90004);
            // Title 90004 starts without an ITS id.
            Assert.Equal(0, movie.ITSID);

            using (DataSearchClient client = new DataSearchClient())
            {
                client.Endpoint.Address = new EndpointAddress(Settings.Default.ServiceURL);
                movie.ITSID = client.AddMovieData(movie.TMDBID);
                client.Close();
            }

            Assert.Equal(4104, movie.ITSID);
            Assert.Equal(4104, new ITSHandler().GetMovieData(0, 90004).ITSID);

            LocalDiskHandler handler = new LocalDiskHandler();
            Assert.True(handler.SaveMetaDataFile("ITSID: " + movie.ITSID, movie.MovieTitle));
            // The checks below expect the file name without the trailing space, plus a _thumb
            // copy.
            Assert.True(handler.SavePosterFile(movie.MovieTitle + " ", movie.Poster));

            Assert.Equal("ITSID: 4104", File.ReadAllText(Path.Combine(metaDir, "feature.txt")).Trim());
            Assert.True(File.Exists(Path.Combine(posterDir, "Paper Moon Express.jpg")));
            Assert.True(File.Exists(Path.Combine(posterDir, "Paper Moon Express_thumb.jpg")));
        }

        [Fact]
        public void ImportAfterASearchThatFindsNothingSavesNoFile()
        {
            string feature = Path.Combine(Settings.Default.MetaDataPath, "feature.txt");
            if (File.Exists(feature))
                File.Delete(feature);

            // The timer presses OK on each "No results" message while its modal loop runs. The
            // first comes at start, as Form1 searches for the test host's last argument. Under load,
            // Mono posts WCF replies to the forms' context, which this blocked thread never runs.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // This Windows Forms timer ticks on the UI thread, so it still fires inside each
            // message box's modal loop.
            using (Timer closer = new Timer { Interval = 300 })
            {
                // Closing every form other than Form1 dismisses any open message.
                closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList().ForEach(f => f.Close());
                closer.Start();
                Form1 form = new Form1();
                form.Show();

                form.Controls.Find("txtSearchTitle", true)[0].Text = "frost line";
                ((Button)form.Controls.Find("btnSearch", true)[0]).PerformClick();
                // The selected title is filled in only after a successful search, which proves the
                // form works before the empty search.
                Assert.Equal("Frost Line", form.Controls.Find("txtSelectedTitle", true)[0].Text);

                form.Controls.Find("txtSearchTitle", true)[0].Text = "no such title";
                ((Button)form.Controls.Find("btnSearch", true)[0]).PerformClick();
                ((Button)form.Controls.Find("btnImport", true)[0]).PerformClick();
                form.Close();
            }

            // Importing after a search that found nothing must not write feature.txt.
            Assert.False(File.Exists(feature));
        }

        [Fact]
        public void ServiceDownGivesNull()
        {
            string url = Settings.Default.ServiceURL;
            // Nothing listens on port 1, so every call fails.
            Settings.Default["ServiceURL"] = "http://localhost:1/engine/services/wcf/its/datasearch.svc";

            try
            {
                ITSHandler handler = new ITSHandler();

                Assert.Null(handler.GetAttributes());
                Assert.Null(handler.SearchMovieTitle("harbor"));
                Assert.Null(handler.GetMovieData(4103, 90005));
            }
            finally
            {
                // Restoring the URL in finally keeps a failed assert from leaving later tests
                // pointed at the dead port.
                Settings.Default["ServiceURL"] = url;
            }
        }
    }
}
