namespace ZalvaTo.ITSDataSearch {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DataSearchClient : System.ServiceModel.ClientBase<ZalvaTo.ITSDataSearch.IDataSearch>, ZalvaTo.ITSDataSearch.IDataSearch {
        
        public DataSearchClient() {
        }
        
        public DataSearchClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DataSearchClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataSearchClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataSearchClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int AddMovieData(int movieTMDBID) {
            return base.Channel.AddMovieData(movieTMDBID);
        }
        
        public System.Threading.Tasks.Task<int> AddMovieDataAsync(int movieTMDBID) {
            return base.Channel.AddMovieDataAsync(movieTMDBID);
        }
        
        public int AddMovieDataString(string movieInfo) {
            return base.Channel.AddMovieDataString(movieInfo);
        }
        
        public System.Threading.Tasks.Task<int> AddMovieDataStringAsync(string movieInfo) {
            return base.Channel.AddMovieDataStringAsync(movieInfo);
        }
        
        public void DoWork() {
            base.Channel.DoWork();
        }
        
        public System.Threading.Tasks.Task DoWorkAsync() {
            return base.Channel.DoWorkAsync();
        }
        
        public string GetAttributes() {
            return base.Channel.GetAttributes();
        }
        
        public System.Threading.Tasks.Task<string> GetAttributesAsync() {
            return base.Channel.GetAttributesAsync();
        }
        
        public string GetMovieData(int movieID, int itsMovieID) {
            return base.Channel.GetMovieData(movieID, itsMovieID);
        }
        
        public System.Threading.Tasks.Task<string> GetMovieDataAsync(int movieID, int itsMovieID) {
            return base.Channel.GetMovieDataAsync(movieID, itsMovieID);
        }
        
        public string SearchByTitle(string movieTitle) {
            return base.Channel.SearchByTitle(movieTitle);
        }
        
        public System.Threading.Tasks.Task<string> SearchByTitleAsync(string movieTitle) {
            return base.Channel.SearchByTitleAsync(movieTitle);
        }
    }
}
