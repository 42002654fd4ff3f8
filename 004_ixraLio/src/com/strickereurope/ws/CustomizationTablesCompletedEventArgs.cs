namespace ixraLio.com.strickereurope.ws {
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CustomizationTablesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CustomizationTablesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CustomizationTablesResp Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CustomizationTablesResp)(this.results[0]));
            }
        }
    }
}
