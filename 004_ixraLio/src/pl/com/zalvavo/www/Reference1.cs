namespace ixraLio.pl.com.zalvavo.www {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="exportBinding", Namespace="eksportKsiazek")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(produktyPowiazane))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(indeksPowiazany))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(indeksProdukt))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(produkt))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(produktCena))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(produktZapowiedz))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(produktNowosc))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Kategoria))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(produktKategoria))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(kategoria))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(produktId))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(indeks))]
    public partial class export : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback zalogujOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzDostepneOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzIdentyfikatoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzKategorieOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzProduktyKategorieOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzKategoriePoIndeksieOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzNowosciOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzZapowiedziOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzCenyOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzZdjecieOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzProduktyOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzProduktyKategoriiOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzProduktyPowiazaneOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzPowiazaniaProduktowOperationCompleted;
        
        private System.Threading.SendOrPostCallback potwierdzTransakcjeOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public export() {
            this.Url = global::ixraLio.Properties.Settings.Default.ixraLio_pl_com_zalvavo_www_export;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event zalogujCompletedEventHandler zalogujCompleted;
        
        /// <remarks/>
        public event pobierzDostepneCompletedEventHandler pobierzDostepneCompleted;
        
        /// <remarks/>
        public event pobierzIdentyfikatoryCompletedEventHandler pobierzIdentyfikatoryCompleted;
        
        /// <remarks/>
        public event pobierzKategorieCompletedEventHandler pobierzKategorieCompleted;
        
        /// <remarks/>
        public event pobierzProduktyKategorieCompletedEventHandler pobierzProduktyKategorieCompleted;
        
        /// <remarks/>
        public event pobierzKategoriePoIndeksieCompletedEventHandler pobierzKategoriePoIndeksieCompleted;
        
        /// <remarks/>
        public event pobierzNowosciCompletedEventHandler pobierzNowosciCompleted;
        
        /// <remarks/>
        public event pobierzZapowiedziCompletedEventHandler pobierzZapowiedziCompleted;
        
        /// <remarks/>
        public event pobierzCenyCompletedEventHandler pobierzCenyCompleted;
        
        /// <remarks/>
        public event pobierzZdjecieCompletedEventHandler pobierzZdjecieCompleted;
        
        /// <remarks/>
        public event pobierzProduktyCompletedEventHandler pobierzProduktyCompleted;
        
        /// <remarks/>
        public event pobierzProduktyKategoriiCompletedEventHandler pobierzProduktyKategoriiCompleted;
        
        /// <remarks/>
        public event pobierzProduktyPowiazaneCompletedEventHandler pobierzProduktyPowiazaneCompleted;
        
        /// <remarks/>
        public event pobierzPowiazaniaProduktowCompletedEventHandler pobierzPowiazaniaProduktowCompleted;
        
        /// <remarks/>
        public event potwierdzTransakcjeCompletedEventHandler potwierdzTransakcjeCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#zaloguj", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("session_id")]
        public string zaloguj(string uzytkownik, string haslo) {
            object[] results = this.Invoke("zaloguj", new object[] {
                        uzytkownik,
                        haslo});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void zalogujAsync(string uzytkownik, string haslo) {
            this.zalogujAsync(uzytkownik, haslo, null);
        }
        
        /// <remarks/>
        public void zalogujAsync(string uzytkownik, string haslo, object userState) {
            if ((this.zalogujOperationCompleted == null)) {
                this.zalogujOperationCompleted = new System.Threading.SendOrPostCallback(this.OnzalogujOperationCompleted);
            }
            this.InvokeAsync("zaloguj", new object[] {
                        uzytkownik,
                        haslo}, this.zalogujOperationCompleted, userState);
        }
        
        private void OnzalogujOperationCompleted(object arg) {
            if ((this.zalogujCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zalogujCompleted(this, new zalogujCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#pobierzDostepne", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("indeksy")]
        public indeks[] pobierzDostepne(string session_id) {
            object[] results = this.Invoke("pobierzDostepne", new object[] {
                        session_id});
            return ((indeks[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzDostepneAsync(string session_id) {
            this.pobierzDostepneAsync(session_id, null);
        }
        
        /// <remarks/>
        public void pobierzDostepneAsync(string session_id, object userState) {
            if ((this.pobierzDostepneOperationCompleted == null)) {
                this.pobierzDostepneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzDostepneOperationCompleted);
            }
            this.InvokeAsync("pobierzDostepne", new object[] {
                        session_id}, this.pobierzDostepneOperationCompleted, userState);
        }
        
        private void OnpobierzDostepneOperationCompleted(object arg) {
            if ((this.pobierzDostepneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzDostepneCompleted(this, new pobierzDostepneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#pobierzIdentyfikatory", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("identyfikatory")]
        public produktId[] pobierzIdentyfikatory(string session_id) {
            object[] results = this.Invoke("pobierzIdentyfikatory", new object[] {
                        session_id});
            return ((produktId[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzIdentyfikatoryAsync(string session_id) {
            this.pobierzIdentyfikatoryAsync(session_id, null);
        }
        
        /// <remarks/>
        public void pobierzIdentyfikatoryAsync(string session_id, object userState) {
            if ((this.pobierzIdentyfikatoryOperationCompleted == null)) {
                this.pobierzIdentyfikatoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzIdentyfikatoryOperationCompleted);
            }
            this.InvokeAsync("pobierzIdentyfikatory", new object[] {
                        session_id}, this.pobierzIdentyfikatoryOperationCompleted, userState);
        }
        
        private void OnpobierzIdentyfikatoryOperationCompleted(object arg) {
            if ((this.pobierzIdentyfikatoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzIdentyfikatoryCompleted(this, new pobierzIdentyfikatoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#pobierzKategorie", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("kategorie")]
        public kategoria[] pobierzKategorie(string session_id) {
            object[] results = this.Invoke("pobierzKategorie", new object[] {
                        session_id});
            return ((kategoria[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzKategorieAsync(string session_id) {
            this.pobierzKategorieAsync(session_id, null);
        }
        
        /// <remarks/>
        public void pobierzKategorieAsync(string session_id, object userState) {
            if ((this.pobierzKategorieOperationCompleted == null)) {
                this.pobierzKategorieOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzKategorieOperationCompleted);
            }
            this.InvokeAsync("pobierzKategorie", new object[] {
                        session_id}, this.pobierzKategorieOperationCompleted, userState);
        }
        
        private void OnpobierzKategorieOperationCompleted(object arg) {
            if ((this.pobierzKategorieCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzKategorieCompleted(this, new pobierzKategorieCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#pobierzProduktyKategorie", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("produktykategorie")]
        public produktKategoria[] pobierzProduktyKategorie(string session_id) {
            object[] results = this.Invoke("pobierzProduktyKategorie", new object[] {
                        session_id});
            return ((produktKategoria[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzProduktyKategorieAsync(string session_id) {
            this.pobierzProduktyKategorieAsync(session_id, null);
        }
        
        /// <remarks/>
        public void pobierzProduktyKategorieAsync(string session_id, object userState) {
            if ((this.pobierzProduktyKategorieOperationCompleted == null)) {
                this.pobierzProduktyKategorieOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzProduktyKategorieOperationCompleted);
            }
            this.InvokeAsync("pobierzProduktyKategorie", new object[] {
                        session_id}, this.pobierzProduktyKategorieOperationCompleted, userState);
        }
        
        private void OnpobierzProduktyKategorieOperationCompleted(object arg) {
            if ((this.pobierzProduktyKategorieCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzProduktyKategorieCompleted(this, new pobierzProduktyKategorieCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#pobierzKategoriePoIndeksie", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("kategorie")]
        public Kategoria[] pobierzKategoriePoIndeksie(string session_id, int indeks) {
            object[] results = this.Invoke("pobierzKategoriePoIndeksie", new object[] {
                        session_id,
                        indeks});
            return ((Kategoria[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzKategoriePoIndeksieAsync(string session_id, int indeks) {
            this.pobierzKategoriePoIndeksieAsync(session_id, indeks, null);
        }
        
        /// <remarks/>
        public void pobierzKategoriePoIndeksieAsync(string session_id, int indeks, object userState) {
            if ((this.pobierzKategoriePoIndeksieOperationCompleted == null)) {
                this.pobierzKategoriePoIndeksieOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzKategoriePoIndeksieOperationCompleted);
            }
            this.InvokeAsync("pobierzKategoriePoIndeksie", new object[] {
                        session_id,
                        indeks}, this.pobierzKategoriePoIndeksieOperationCompleted, userState);
        }
        
        private void OnpobierzKategoriePoIndeksieOperationCompleted(object arg) {
            if ((this.pobierzKategoriePoIndeksieCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzKategoriePoIndeksieCompleted(this, new pobierzKategoriePoIndeksieCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#pobierzNowosci", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("nowosci")]
        public produktNowosc[] pobierzNowosci(string session_id) {
            object[] results = this.Invoke("pobierzNowosci", new object[] {
                        session_id});
            return ((produktNowosc[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzNowosciAsync(string session_id) {
            this.pobierzNowosciAsync(session_id, null);
        }
        
        /// <remarks/>
        public void pobierzNowosciAsync(string session_id, object userState) {
            if ((this.pobierzNowosciOperationCompleted == null)) {
                this.pobierzNowosciOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzNowosciOperationCompleted);
            }
            this.InvokeAsync("pobierzNowosci", new object[] {
                        session_id}, this.pobierzNowosciOperationCompleted, userState);
        }
        
        private void OnpobierzNowosciOperationCompleted(object arg) {
            if ((this.pobierzNowosciCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzNowosciCompleted(this, new pobierzNowosciCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#pobierzZapowiedzi", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("zapowiedzi")]
        public produktZapowiedz[] pobierzZapowiedzi(string session_id) {
            object[] results = this.Invoke("pobierzZapowiedzi", new object[] {
                        session_id});
            return ((produktZapowiedz[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzZapowiedziAsync(string session_id) {
            this.pobierzZapowiedziAsync(session_id, null);
        }
        
        /// <remarks/>
        public void pobierzZapowiedziAsync(string session_id, object userState) {
            if ((this.pobierzZapowiedziOperationCompleted == null)) {
                this.pobierzZapowiedziOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzZapowiedziOperationCompleted);
            }
            this.InvokeAsync("pobierzZapowiedzi", new object[] {
                        session_id}, this.pobierzZapowiedziOperationCompleted, userState);
        }
        
        private void OnpobierzZapowiedziOperationCompleted(object arg) {
            if ((this.pobierzZapowiedziCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzZapowiedziCompleted(this, new pobierzZapowiedziCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#pobierzCeny", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("ceny")]
        public produktCena[] pobierzCeny(string session_id, int czyDostepne) {
            object[] results = this.Invoke("pobierzCeny", new object[] {
                        session_id,
                        czyDostepne});
            return ((produktCena[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzCenyAsync(string session_id, int czyDostepne) {
            this.pobierzCenyAsync(session_id, czyDostepne, null);
        }
        
        /// <remarks/>
        public void pobierzCenyAsync(string session_id, int czyDostepne, object userState) {
            if ((this.pobierzCenyOperationCompleted == null)) {
                this.pobierzCenyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzCenyOperationCompleted);
            }
            this.InvokeAsync("pobierzCeny", new object[] {
                        session_id,
                        czyDostepne}, this.pobierzCenyOperationCompleted, userState);
        }
        
        private void OnpobierzCenyOperationCompleted(object arg) {
            if ((this.pobierzCenyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzCenyCompleted(this, new pobierzCenyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#pobierzZdjecie", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("zdjecie")]
        public string pobierzZdjecie(string session_id, int indeks) {
            object[] results = this.Invoke("pobierzZdjecie", new object[] {
                        session_id,
                        indeks});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzZdjecieAsync(string session_id, int indeks) {
            this.pobierzZdjecieAsync(session_id, indeks, null);
        }
        
        /// <remarks/>
        public void pobierzZdjecieAsync(string session_id, int indeks, object userState) {
            if ((this.pobierzZdjecieOperationCompleted == null)) {
                this.pobierzZdjecieOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzZdjecieOperationCompleted);
            }
            this.InvokeAsync("pobierzZdjecie", new object[] {
                        session_id,
                        indeks}, this.pobierzZdjecieOperationCompleted, userState);
        }
        
        private void OnpobierzZdjecieOperationCompleted(object arg) {
            if ((this.pobierzZdjecieCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzZdjecieCompleted(this, new pobierzZdjecieCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#pobierzProdukty", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("produktyTransakcja")]
        public produktyTransakcja pobierzProdukty(string session_id, int indeks) {
            object[] results = this.Invoke("pobierzProdukty", new object[] {
                        session_id,
                        indeks});
            return ((produktyTransakcja)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzProduktyAsync(string session_id, int indeks) {
            this.pobierzProduktyAsync(session_id, indeks, null);
        }
        
        /// <remarks/>
        public void pobierzProduktyAsync(string session_id, int indeks, object userState) {
            if ((this.pobierzProduktyOperationCompleted == null)) {
                this.pobierzProduktyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzProduktyOperationCompleted);
            }
            this.InvokeAsync("pobierzProdukty", new object[] {
                        session_id,
                        indeks}, this.pobierzProduktyOperationCompleted, userState);
        }
        
        private void OnpobierzProduktyOperationCompleted(object arg) {
            if ((this.pobierzProduktyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzProduktyCompleted(this, new pobierzProduktyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#pobierzProduktyKategorii", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("indeksyProdukty")]
        public indeksProdukt[] pobierzProduktyKategorii(string session_id, int indeks) {
            object[] results = this.Invoke("pobierzProduktyKategorii", new object[] {
                        session_id,
                        indeks});
            return ((indeksProdukt[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzProduktyKategoriiAsync(string session_id, int indeks) {
            this.pobierzProduktyKategoriiAsync(session_id, indeks, null);
        }
        
        /// <remarks/>
        public void pobierzProduktyKategoriiAsync(string session_id, int indeks, object userState) {
            if ((this.pobierzProduktyKategoriiOperationCompleted == null)) {
                this.pobierzProduktyKategoriiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzProduktyKategoriiOperationCompleted);
            }
            this.InvokeAsync("pobierzProduktyKategorii", new object[] {
                        session_id,
                        indeks}, this.pobierzProduktyKategoriiOperationCompleted, userState);
        }
        
        private void OnpobierzProduktyKategoriiOperationCompleted(object arg) {
            if ((this.pobierzProduktyKategoriiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzProduktyKategoriiCompleted(this, new pobierzProduktyKategoriiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#pobierzProduktyPowiazane", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("indeksy")]
        public indeksPowiazany[] pobierzProduktyPowiazane(string session_id, int indeks) {
            object[] results = this.Invoke("pobierzProduktyPowiazane", new object[] {
                        session_id,
                        indeks});
            return ((indeksPowiazany[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzProduktyPowiazaneAsync(string session_id, int indeks) {
            this.pobierzProduktyPowiazaneAsync(session_id, indeks, null);
        }
        
        /// <remarks/>
        public void pobierzProduktyPowiazaneAsync(string session_id, int indeks, object userState) {
            if ((this.pobierzProduktyPowiazaneOperationCompleted == null)) {
                this.pobierzProduktyPowiazaneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzProduktyPowiazaneOperationCompleted);
            }
            this.InvokeAsync("pobierzProduktyPowiazane", new object[] {
                        session_id,
                        indeks}, this.pobierzProduktyPowiazaneOperationCompleted, userState);
        }
        
        private void OnpobierzProduktyPowiazaneOperationCompleted(object arg) {
            if ((this.pobierzProduktyPowiazaneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzProduktyPowiazaneCompleted(this, new pobierzProduktyPowiazaneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#pobierzPowiazaniaProdutkow", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("indeksy")]
        public produktyPowiazane[] pobierzPowiazaniaProduktow(string session_id) {
            object[] results = this.Invoke("pobierzPowiazaniaProduktow", new object[] {
                        session_id});
            return ((produktyPowiazane[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzPowiazaniaProduktowAsync(string session_id) {
            this.pobierzPowiazaniaProduktowAsync(session_id, null);
        }
        
        /// <remarks/>
        public void pobierzPowiazaniaProduktowAsync(string session_id, object userState) {
            if ((this.pobierzPowiazaniaProduktowOperationCompleted == null)) {
                this.pobierzPowiazaniaProduktowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzPowiazaniaProduktowOperationCompleted);
            }
            this.InvokeAsync("pobierzPowiazaniaProduktow", new object[] {
                        session_id}, this.pobierzPowiazaniaProduktowOperationCompleted, userState);
        }
        
        private void OnpobierzPowiazaniaProduktowOperationCompleted(object arg) {
            if ((this.pobierzPowiazaniaProduktowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzPowiazaniaProduktowCompleted(this, new pobierzPowiazaniaProduktowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("eksportKsiazek#potwierdzTransakcje", RequestNamespace="eksportKsiazek", ResponseNamespace="eksportKsiazek")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string potwierdzTransakcje(string session_id, string transakcja) {
            object[] results = this.Invoke("potwierdzTransakcje", new object[] {
                        session_id,
                        transakcja});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void potwierdzTransakcjeAsync(string session_id, string transakcja) {
            this.potwierdzTransakcjeAsync(session_id, transakcja, null);
        }
        
        /// <remarks/>
        public void potwierdzTransakcjeAsync(string session_id, string transakcja, object userState) {
            if ((this.potwierdzTransakcjeOperationCompleted == null)) {
                this.potwierdzTransakcjeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpotwierdzTransakcjeOperationCompleted);
            }
            this.InvokeAsync("potwierdzTransakcje", new object[] {
                        session_id,
                        transakcja}, this.potwierdzTransakcjeOperationCompleted, userState);
        }
        
        private void OnpotwierdzTransakcjeOperationCompleted(object arg) {
            if ((this.potwierdzTransakcjeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.potwierdzTransakcjeCompleted(this, new potwierdzTransakcjeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="eksportKsiazek")]
    public partial class indeks {
        
        private int indeks1Field;
        
        private string stanField;
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute("indeks")]
        public int indeks1 {
            get {
                return this.indeks1Field;
            }
            set {
                this.indeks1Field = value;
            }
        }
        
        /// <remarks/>
        public string stan {
            get {
                return this.stanField;
            }
            set {
                this.stanField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="eksportKsiazek")]
    public partial class produktyPowiazane {
        
        private int indeksField;
        
        private int powiazanieField;
        
        /// <remarks/>
        public int indeks {
            get {
                return this.indeksField;
            }
            set {
                this.indeksField = value;
            }
        }
        
        /// <remarks/>
        public int powiazanie {
            get {
                return this.powiazanieField;
            }
            set {
                this.powiazanieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="eksportKsiazek")]
    public partial class indeksPowiazany {
        
        private int indeksField;
        
        /// <remarks/>
        public int indeks {
            get {
                return this.indeksField;
            }
            set {
                this.indeksField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="eksportKsiazek")]
    public partial class indeksProdukt {
        
        private int indeksField;
        
        private int dostepnoscField;
        
        /// <remarks/>
        public int indeks {
            get {
                return this.indeksField;
            }
            set {
                this.indeksField = value;
            }
        }
        
        /// <remarks/>
        public int dostepnosc {
            get {
                return this.dostepnoscField;
            }
            set {
                this.dostepnoscField = value;
            }
        }
    }
}
