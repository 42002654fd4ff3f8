namespace ixraLio.com.strickereurope.ws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void AuthenticateClientCompletedEventHandler(object sender, AuthenticateClientCompletedEventArgs e);
}
