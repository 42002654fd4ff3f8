namespace ixraLio.pl.waw.galvolio.b2b {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void getListProductCompletedEventHandler(object sender, getListProductCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void getPictureCompletedEventHandler(object sender, getPictureCompletedEventArgs e);

}
