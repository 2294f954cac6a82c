namespace ZalvaTo.ITSDataSearch {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ITSDataSearch.IDataSearch")]
    public interface IDataSearch {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataSearch/AddMovieData", ReplyAction="http://tempuri.org/IDataSearch/AddMovieDataResponse")]
        int AddMovieData(int movieTMDBID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataSearch/AddMovieData", ReplyAction="http://tempuri.org/IDataSearch/AddMovieDataResponse")]
        System.Threading.Tasks.Task<int> AddMovieDataAsync(int movieTMDBID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataSearch/AddMovieDataString", ReplyAction="http://tempuri.org/IDataSearch/AddMovieDataStringResponse")]
        int AddMovieDataString(string movieInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataSearch/AddMovieDataString", ReplyAction="http://tempuri.org/IDataSearch/AddMovieDataStringResponse")]
        System.Threading.Tasks.Task<int> AddMovieDataStringAsync(string movieInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataSearch/DoWork", ReplyAction="http://tempuri.org/IDataSearch/DoWorkResponse")]
        void DoWork();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataSearch/DoWork", ReplyAction="http://tempuri.org/IDataSearch/DoWorkResponse")]
        System.Threading.Tasks.Task DoWorkAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataSearch/GetAttributes", ReplyAction="http://tempuri.org/IDataSearch/GetAttributesResponse")]
        string GetAttributes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataSearch/GetAttributes", ReplyAction="http://tempuri.org/IDataSearch/GetAttributesResponse")]
        System.Threading.Tasks.Task<string> GetAttributesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataSearch/GetMovieData", ReplyAction="http://tempuri.org/IDataSearch/GetMovieDataResponse")]
        string GetMovieData(int movieID, int itsMovieID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataSearch/GetMovieData", ReplyAction="http://tempuri.org/IDataSearch/GetMovieDataResponse")]
        System.Threading.Tasks.Task<string> GetMovieDataAsync(int movieID, int itsMovieID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataSearch/SearchByTitle", ReplyAction="http://tempuri.org/IDataSearch/SearchByTitleResponse")]
        string SearchByTitle(string movieTitle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataSearch/SearchByTitle", ReplyAction="http://tempuri.org/IDataSearch/SearchByTitleResponse")]
        System.Threading.Tasks.Task<string> SearchByTitleAsync(string movieTitle);
    }
}
