/*
 * Attaches hover help texts to many controls of the s_ustawienia settings form. The private
 * ToolTip method creates one System.Windows.Forms.ToolTip and calls SetToolTip once per control,
 * in a fixed order, storing one string for each. It reads no control values, changes no control
 * state and returns nothing. Each run builds a fresh ToolTip object and does not reuse or dispose
 * an earlier one. The type is written out in full because, inside this class, the simple name
 * ToolTip resolves to the method of that name rather than the type. Every control field used must
 * already exist, since SetToolTip throws on a null control and the calls after it would then not
 * run.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

#pragma warning disable CS0618
namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// Klasa zwiera formatke - s_ustawienia
    /// </summary>
    public partial class s_ustawienia : RadForm
    {
        /// <summary>
        /// Metoda tworzy podpowiedzi dla pola 
        /// </summary>
        private void ToolTip()
        {
            //Tworzę obiekt dymka
            System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();

            //Tworzę etykietę dymka, dla naszej kontrolki
            toolTip1.SetToolTip(this.label31, "tekst dymka");
            // The delivery-time texts carry a bracketed section with dollar-sign markers and
            // numbers. This method does no parsing or substitution on it. SetToolTip receives the
            // literal string, markers and digits included, and a ToolTip shows stored text as
            // typed.
            toolTip1.SetToolTip(this.cBDostepnosc, "1389638832 [#$ToolTips$ = Czas realizacji w tematach 1764640490, 1378163604, 1378163603, 1312374186 $&&&# = 104507 $#ToolTips$#]");
            // lblJest gets the cBDostepnosc sentence with a different trailing number. The
            // label53/cbProdNieCzas pair below reuses the lblJest and cbProdDostCzas strings
            // exactly, so these four controls share two texts. Editing one copy does not update
            // the others.
            toolTip1.SetToolTip(this.lblJest, "1389638832 [#$ToolTips$ = Czas realizacji w tematach 1764640490, 1378163604, 1378163603, 1312374186 $&&&# = 104509 $#ToolTips$#]");
            // Non-ASCII letters such as the Polish capitals here are part of the literal. They
            // reach the user as written only if the source file is saved and read in an encoding
            // that keeps them. Otherwise every tip containing such letters shows garbled
            // characters.
            toolTip1.SetToolTip(this.cbProdDostCzas, "1866620017 [#$ToolTips$ = CZAS DOSTĘPNOŚCI W TEMATACH 1764640490, 1378163604, 1378163603, 1312374186 $&&&# = 104508 $#ToolTips$#]");

            toolTip1.SetToolTip(this.label53, "1389638832 [#$ToolTips$ = Czas realizacji w tematach 1764640490, 1378163604, 1378163603, 1312374186 $&&&# = 104509 $#ToolTips$#]");
            toolTip1.SetToolTip(this.cbProdNieCzas, "1866620017 [#$ToolTips$ = CZAS DOSTĘPNOŚCI W TEMATACH 1764640490, 1378163604, 1378163603, 1312374186 $&&&# = 104508 $#ToolTips$#]");

            // The two removal buttons get sentences about clearing stored time data and setting
            // visibility to hidden. This method performs none of that. It only attaches the
            // description, so any change in what the buttons do needs the wording here edited by
            // hand.
            toolTip1.SetToolTip(this.butUsunCzasDostepnosci, "Funkcja ta usuwa informacje o czasie dostępności oraz zmienia widoczność na niewidoczny");
            // The text is built as first clause + Environment.NewLine + second clause. On Windows
            // that inserts the two characters CR LF, so the tip has two lines and the second
            // begins with 'oraz'. The neighbouring butUsunCzasDostepnosci text has no break in its
            // string.
            toolTip1.SetToolTip(this.butUsunCzasRealizacji, "Funkcja ta usuwa informacje o czasie realizacji" + Environment.NewLine + "oraz zmienia widoczność na niewidoczny");

            // Every text in this method is an inline literal, not a resource lookup. Rewording or
            // translating any tip therefore means editing the matching SetToolTip argument in this
            // file.
            toolTip1.SetToolTip(this.butZaladujCzasRealizacji, "Pobiera informacje o czasie realizacji z danych firmy na komputerze On-Line w zależności od wartości określonej w licznikach historii Datamedi ECO Ultimate");

            // The three radio buttons for how many orders a run fetches each get their own
            // explanation. Setting these texts does not check or change which option is selected.
            toolTip1.SetToolTip(this.rBszybka, "Program zaćiągnie tylko ilość zamówień określoną w czasie ostatnich iteracji. Liczbę potrzebną do ręcznego załadowania danych do firmy");
            toolTip1.SetToolTip(this.rBprzyrost, "Program zaćiągnie liczbę zamówień zbliżoną do ilości dodania zamówień do sklepu. Parametr najbardziej zoptymalizowany aby wykorzystać zapas iteracji w danym dniu.");
            // The bounds written into this text, at most 50 and at least 8, exist only inside the
            // string. Nothing in this method clamps, validates or reads a count. If the real
            // limits change, this wording must be updated separately.
            toolTip1.SetToolTip(this.rBdokladna, "Program zaćiągnie zawsze ilość zamówień określoną w czasie ostatnich iteracji. max 50, min 8");

            // The @ prefix makes this a verbatim literal, but it contains no backslashes or
            // doubled quotes, so it produces the same characters a plain literal would.
            // chkProduktRoznica gets a leading sentence in front of the bracketed part. The next
            // three controls receive that bracketed part alone.
            toolTip1.SetToolTip(this.chkProduktRoznica, @"Warunek aktualizacji produktu na podstawie różnicy z plików internetowych 1349534947 [#$ToolTips$ = Produkt nie będzie aktualizowany jeżeli różnica w cenie z plików internetowych będzie wyższa niż wartość podana obok $&&&# = 85172 $#ToolTips$#]");
            // label40, nUDroznica and cbRoznicaJednostka receive one identical string. The label,
            // the numeric field and the unit combo therefore show the same help. The threshold the
            // text refers to is not read from nUDroznica here.
            toolTip1.SetToolTip(this.label40, @"1349534947 [#$ToolTips$ = Produkt nie będzie aktualizowany jeżeli różnica w cenie z plików internetowych będzie wyższa niż wartość podana obok $&&&# = 85172 $#ToolTips$#]");
            toolTip1.SetToolTip(this.nUDroznica, @"1349534947 [#$ToolTips$ = Produkt nie będzie aktualizowany jeżeli różnica w cenie z plików internetowych będzie wyższa niż wartość podana obok $&&&# = 85172 $#ToolTips$#]");
            toolTip1.SetToolTip(this.cbRoznicaJednostka, @"1349534947 [#$ToolTips$ = Produkt nie będzie aktualizowany jeżeli różnica w cenie z plików internetowych będzie wyższa niż wartość podana obok $&&&# = 85172 $#ToolTips$#]");

            // A verbatim first line and a regular second line are joined by Environment.NewLine.
            // Mixing the two literal kinds makes no difference here, because neither part holds an
            // escape sequence.
            toolTip1.SetToolTip(this.chkSendStany, @"Wariant wysyłki ---> Wysyłaj tylko informację o stanie magazynowym w produktach" + Environment.NewLine + "1121301916 [#$ToolTips$ = Nie będzie wysyłana Nazwa, cena, EAN, Status Dostępności, Producent, Kategorie $&&&# = 84327 $#ToolTips$#]");
            // chkUkryjProdukty and chkNiezaktualizowane share the same verbatim prefix naming the
            // stock-only sending variant. They differ only inside their bracketed sections.
            toolTip1.SetToolTip(this.chkUkryjProdukty, @"Klucz dla wariantu wysyłki ---> Wysyłaj tylko informację o stanie magazynowym w produktach 1349534947 [#$ToolTips$ = Produkty zostaną ukryte $&&&# = 84330 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkNiezaktualizowane, @"Klucz dla wariantu wysyłki ---> Wysyłaj tylko informację o stanie magazynowym w produktach 1349534947 [#$ToolTips$ = Produkty, które są niedostępne (stan ujemny lub równy zero) nie będą wysyłane $&&&# = 84329 $#ToolTips$#]");
            // The stock formula in this text is direct stock minus customer, markup and
            // customer-group reservations, and it is descriptive only. No stock is computed here.
            // If the real calculation changes, this string and the
            // chkStanBezRezerwacjiUwzgledniajacOdbiorcow text further down need matching edits.
            toolTip1.SetToolTip(this.chkStanBezRezerwacji, @"Wysyłała poprawę informację o stanie magazynowym. Program stan bez rezerwacje liczy w następujący sposób:" + Environment.NewLine + "1349534947 [#$ToolTips$ = Stan bezpośredni - Rezerwacje ODBIORCY - Rez. na NARZUTACH - Rez. na Grupach Odb.$&&&# = 84331 $#ToolTips$#]");

            // The second line, after Environment.NewLine, is a regular literal holding a bracketed
            // section. The first line is verbatim and only names the price field the option
            // depends on. Neither part is checked against that field.
            toolTip1.SetToolTip(this.chkEksportBrutto, @"Wysyłała przeliczoną cenę z usłyniętym VAT poprzez wartość podaną w polu: Cena VAT objaśnienie na górze zakładki" + Environment.NewLine + "1393226804 [#$ToolTips$ = Dotyczy także cen przenoszonych w zamówieniu $&&&# = 84331 $#ToolTips$#]");

            // The VAT rate pairs quoted here, 23% to 24% and 8% to 9%, are text only. No rate is
            // looked up or converted in this method.
            toolTip1.SetToolTip(this.chckPrzeliczajOdBrutto, "Przelicz podaną cenę z VAT określoną w polu 'Cena VAT' dla stawek: 23% -> 24%, 8% -> 9% na wartość netto");

            // This text opens with the same sentence as chkStanBezRezerwacji, but keeps it on one
            // line with no Environment.NewLine. Its bracketed section gives a different formula,
            // so the two checkboxes present alternative ways of counting stock without
            // reservations.
            toolTip1.SetToolTip(this.chkStanBezRezerwacjiUwzgledniajacOdbiorcow, @"Wysyłała poprawę informację o stanie magazynowym. Program stan bez rezerwacje liczy w następujący sposób: 1349534947 [#$ToolTips$ = Stan bezpośredni - Rezerwacje_ODBIORCY_bez_ODBIORCÓW_GRUPY_ODBIORCY$&&&# = 84331 $#ToolTips$#]");

            toolTip1.SetToolTip(this.chkZeroPrice, "Zero Cena, wariant wysyłki bez cen md5");

            // The text says this option makes no sense without the option above it. That
            // dependency exists only in words: this method neither enables, disables nor links the
            // two checkboxes.
            toolTip1.SetToolTip(this.chkkAddNewProduct, "Wariant wysyłki ---> Wysyłaj tylko informację o stanie magazynowym w produktach Uwaga - dana opcja nie ma sensu bez opcji wyboru powyżej");

            // The {md5} in this string is plain text, not a placeholder. None of the literals here
            // is interpolated (no $ prefix) or passed through string.Format, so braces appear to
            // the user exactly as written.
            toolTip1.SetToolTip(this.label56, @"Wariant wysyłki ---> Wysyłaj tylko informację o stanie magazynowym w produktach" + Environment.NewLine + "Klucz dla wysyłki stanu, metoda GET md5={md5} stan=...");

            // Everything after the single Environment.NewLine is one long line. Only explicit
            // NewLine concatenations split text in this method, so breaking this explanation into
            // shorter lines means adding more NewLine pieces.
            toolTip1.SetToolTip(this.nUpDPackProduct, @"Wariant wysyłki ---> Wysyłaj tylko informację o stanie magazynowym w produktach" + Environment.NewLine + "(Dotyczy filtracji produktów dla stanu mniejszym NIE względem zanżamień NIEWYSŁANYCH IN PLUS Zrealizowane ORAZ gdzie termin paczki będzie mniejszy niż podana liczba dni a widoczność produktu będzie ustawiona na 'niedostępny' -1 Jako cena netto");

            // label57 and numUDCzasPostoju share one sentence, as most label and input pairs in
            // this method do. Each copy is a separate literal rather than a shared variable, so a
            // wording change must be made in every call that carries it.
            toolTip1.SetToolTip(this.label57, "Klucz definiujący maksymalny czas chowania produktów");
            toolTip1.SetToolTip(this.numUDCzasPostoju, "Klucz definiujący maksymalny czas chowania produktów");

            // Three parts joined by two Environment.NewLine values give a three-line tip. The
            // label's last line is only the variant note. The nUDmaxQty version on the next line
            // folds extra wording about the substituted value into that last line.
            toolTip1.SetToolTip(this.lbMaxQty, "Dotyczy definicji dodatkowych szablonów wysyłek te internetowa [qW2SProductQty]" + Environment.NewLine + "Maksymalny stan magazynowy PRODUKTÓW EXTRA PARTÓW schowanych wysyłany do sklepu" + Environment.NewLine + "--- Dostępne dla wariantu Borealis");
            // The 10000 in this text is a fixed character sequence. This method never reads
            // nUDmaxQty or nUpDReplaceMaxQty, so the values actually entered in those fields are
            // not reflected in their help.
            toolTip1.SetToolTip(this.nUDmaxQty, "Dotyczy definicji dodatkowych szablonów wysyłek te internetowa [qW2SProductQty]" + Environment.NewLine + "Maksymalny stan magazynowy PRODUKTÓW EXTRA PARTÓW schowanych wysyłany do sklepu" + Environment.NewLine + "W przypadku gdy stan będzie większy niż limit zostanie wysłana ustalona wartość qW2SProductQtyMax:10000 --- Dostępne dla wariantu Borealis");

            // lbReplaceMaxQty and nUpDReplaceMaxQty share their first two lines. The field's
            // version, on the next line, ends with a third verbatim literal repeating the same
            // value mention as nUDmaxQty. Verbatim and plain literals behave alike here because
            // none contains escapes.
            toolTip1.SetToolTip(this.lbReplaceMaxQty, @"Dotyczy tylko przypadku gdy dany produkt, dodany do katalogu, jeżeli ma stan większy niż podany maksymalny stan magazynowy" + Environment.NewLine + "Określa jaka wartość ma zostać wysyłana do sklepu" + Environment.NewLine + "--- Dostępne dla wariantu Borealis");
            toolTip1.SetToolTip(this.nUpDReplaceMaxQty, @"Dotyczy tylko przypadku gdy dany produkt, dodany do katalogu, jeżeli ma stan większy niż podany maksymalny stan magazynowy" + Environment.NewLine + "Określa jaka wartość ma zostać wysyłana do sklepu" + Environment.NewLine + @"qW2SProductQtyMax:10000--- Dostępne dla wariantu Borealis");

            // The string ends with Environment.NewLine, so the stored text carries a trailing line
            // break after its second line. Several later calls end the same way, either with a
            // bare NewLine or with NewLine followed by an empty literal.
            toolTip1.SetToolTip(this.nUpDProductReserve, @"Klucz dla metod OLD_QT-Old-stara, NEW_NEW !!! LPO, Baselinker(stan), ROSA, itd. dla produktów wirtualnych" + Environment.NewLine + "Jest to magazyn wirutalny do którego jest pobierane stan, czyli produkty mogą być widoczne mimo stanu zero." + Environment.NewLine);

            toolTip1.SetToolTip(this.label10, "Nazwa pola z kategoriami lub opis, które mają być aktualizowane. Jeżeli pole jest wypełnione to jest" + Environment.NewLine + "ustawiane tą wartością (nie jest sprawdzana obecność kategorii ASORT lub WWW)" + Environment.NewLine);

            toolTip1.SetToolTip(this.chkPoliczSkladnikizeWszystkichMagazynow, @"Wpływa na obliczenia stanu z produktu i przesyła je do strony Liczba danej produktów w różnych magazynach magazynach się zsumuje");
            // The text describes a prefix matched at the start of the CheckGroup value and a
            // suffix matched at its end. No matching happens here, and the contents of
            // txtCheckGroup are not read.
            toolTip1.SetToolTip(this.txtCheckGroup, @"Wymusza aktualizacje produktu w sklepie. Jeżeli w generatorze występuje tylko pole CheckGroup to należy je wypełnić obiema Prefiks jest sprawdzany na początku wartości CheckGroup magazynie, a sufiks na końcu.");

            toolTip1.SetToolTip(this.lbDomyslnaKategoriaSklepu, @"Domyślna kategoria sklepiku wysyłana do sklepu dla produktów, które nie są przypisane w Sklepie");
            toolTip1.SetToolTip(this.cbKategoriaDomyslna, @"Podana kategoria DOMYŚLNA sklepiku wysyłana do sklepu dla produktów, które nie są przypisane w Sklepie");

            toolTip1.SetToolTip(this.cbMagazynDoSklepu, @"Program zaćiągnie wszystkie magazyny dla zaznaczonych, a oznaczone pogrubioné czyli oddane w magazynie#magazynach będą synchronizowane ze sklepem");
            toolTip1.SetToolTip(this.label12, @"Program zaćiągnie wszystkie magazyny dla zaznaczonych, a oznaczone pogrubioné czyli oddane w magazynie#magazynach będą synchronizowane ze sklepem");
            // In this block, each product-field label (lbSymbol, label27, lbOpis and
            // lbOpisSkrocony) gets its own description. The combo box that follows each label
            // receives the same short sentence about a comparison operator, four copies in all.
            toolTip1.SetToolTip(this.lbSymbol, "Kod produktu którego chce wymusić w Sklepie JSON na produkcie dodany [X_field_pid] Dotyczy także produktów xml wysyłanych na straty np. http://feed.example/xml/starehapi3.php?hash=YOUR_HASH");
            // The operator examples LIKE and <> are only named in the text. The combo's items and
            // selection are not set or checked by this method.
            toolTip1.SetToolTip(this.cbSymbol, "Operator PORÓWNANIA do innej tabeli np. LIKE, <> itd.");
            toolTip1.SetToolTip(this.label27, @"Nazwa produktu którego chce wymusić w Sklepie XML tworzony na produkcie dodany [X_field_pid]");
            toolTip1.SetToolTip(this.cbNazwaProduktu, "Operator PORÓWNANIA do innej tabeli np. LIKE, <> itd.");
            toolTip1.SetToolTip(this.lbOpis, @"Opis produktu którego chce wymusić w Sklepie XML tworzony na produkcie dodany [X_field_pid]");
            toolTip1.SetToolTip(this.cbOpis, "Operator PORÓWNANIA do innej tabeli np. LIKE, <> itd.");

            toolTip1.SetToolTip(this.lbOpisSkrocony, "Opis skrócony produktu którego chce wymusić w Sklepie XML tworzony na produkcie dodany [X_field_pid] Dotyczy także produktów xml wysyłanych na straty np. http://feed.example/xml/starehapi3.php?hash=YOUR_HASH");
            toolTip1.SetToolTip(this.cbOpisSkrocony, "Operator PORÓWNANIA do innej tabeli np. LIKE, <> itd.");

            toolTip1.SetToolTip(this.cBcenaDetal, @"Cena wysyłana do sklepu");

            toolTip1.SetToolTip(this.label28, @"Cena wysyłana do sklepu przy założeniu, że rabat o wartości powyżej 0 zawyża cenę");
            // Appending an empty literal after Environment.NewLine adds nothing. On Windows, "Cena
            // wysyłana do sklepu" + "\r\n" + "" equals "Cena wysyłana do sklepu\r\n": the one-line
            // cBcenaDetal sentence plus a trailing break.
            toolTip1.SetToolTip(this.cBcenaHurt, @"Cena wysyłana do sklepu" + Environment.NewLine + "");

            // Two verbatim literals are joined by Environment.NewLine. The second sentence is
            // character for character the whole text that label30 receives on the next call, so
            // the two labels overlap in their help.
            toolTip1.SetToolTip(this.label29, @"Cena nie wysyłana do sklepu : muszą być zaznaczone odpowiednie magazyny oraz zatwierdzony typ ceny" + Environment.NewLine + @"Cena promo produktu nie wysyłana do sklepu, musi być zaznaczony odpowiedni magazyn oraz typ ceny");

            toolTip1.SetToolTip(this.label30, @"Cena promo produktu nie wysyłana do sklepu, musi być zaznaczony odpowiedni magazyn oraz typ ceny");

            toolTip1.SetToolTip(this.cBcenaPromo, @"Cena importowana z NOWEJ+ABC+EMO.mdb");

            toolTip1.SetToolTip(this.lblCenaSRP, @"Cena SRP(sugerowana cena detaliczna) nie wysyłana do sklepu, musi być zaznaczony odpowiedni magazyn oraz typ ceny");
            toolTip1.SetToolTip(this.cBcenaSRP, @"Cena SRP(sugerowana cena detaliczna) wysyłana do sklepu");

            toolTip1.SetToolTip(this.lblWagaPro, @"Waga produktu wysyłana do sklepu");
            toolTip1.SetToolTip(this.cBWagaProd, @"Waga produktu wysyłana do sklepu");

            // cBDomyslnaJednostkaProd and lblDomyslnaJednostkPro get the same sentence. Here the
            // combo's call precedes the label's, the reverse of the weight pair above. That makes
            // no difference, because each SetToolTip call affects only the control passed to it.
            toolTip1.SetToolTip(this.cBDomyslnaJednostkaProd, @"Jednostka produktu wysyłana do sklepu");

            toolTip1.SetToolTip(this.lblDomyslnaJednostkPro, @"Jednostka produktu wysyłana do sklepu");

            // The call's arguments are split across two source lines for layout only. The literal
            // itself sits on one line and contains no line break.
            toolTip1.SetToolTip(this.chkOpisW2S,
                @"Wysyłanie nazwy i opisu produktów, lub danych Towaru Flexi Item jeżeli pola ASORT są wypełnione*");

            // In a verbatim literal a doubled quote yields one quote character, so the first line
            // shows a name in quotation marks. The literal ends with three quotes in a row: two
            // produce the closing quotation mark in the text and the third ends the literal.
            toolTip1.SetToolTip(this.chkIMPE_ART_EXTRA, @"Wariant dla ""Vexa Serwis""" + Environment.NewLine + "Umożliwia import oraz aktualizację tabel Towar Flexi oraz FormularzTowarFlexi w bazie za pomocą pliku CSV. Tabele te służą do rozszerzania parametrów artykułu/usługi w Symfonii o flagi z warości znaków 1 lub 0.");
            toolTip1.SetToolTip(this.chkEksportTylkoStan, @"W pliku stanb2b.csv oraz STAN_B2B_EKO_W2S.csv wysyła w plikach od razu kod EAN, zamiast ID produktu.");
            toolTip1.SetToolTip(this.chkSymbolFK, @"Zezwala na pobieranie zamówienia, gdy na produktach występuje ten sam symbol, różniący się wielkością znaków (duże i małe litery).");
            toolTip1.SetToolTip(this.chkBezPromocji, @"Nie aktualizowane ceny promocyjne");
            toolTip1.SetToolTip(this.chkRedCartUpdateProductsSameSKU, @"Nadpisuje wszystkie produkty z tym samym SKU(u nas ID) np wielkie odbicia - takie same produkty w kategoriach jak i poza nimi Media Expert Partner MARKETP. - wykorzystany jest ten sam kod w innej kategorii co może pdoczas aktualizacji powodować błądy zmieny wartości wprowadzonych w sklepie");
            // The default this text describes, searching by symbol unless the box is checked, is
            // not applied here. The method never reads or sets a Checked state, so the text and
            // the real default can only be kept in step by hand.
            toolTip1.SetToolTip(this.chkSzukajPoKodzieKreskowym, @"Szukaj poEAN zamiast po kodzie symbolu (domyślnie szukanie będzie odbywało się po symbolu, z opcją zaznaczoną będzie odwrotnie)" + Environment.NewLine + @"NIE, DLA CASE Przykładowy");

            toolTip1.SetToolTip(this.chkWithoutComponents, @"Wysyłka ilość produktów w zamówieniach bez podkomponentów");

            toolTip1.SetToolTip(this.chkSendPKWIU, @"Jeżeli jest oznaczony produkt oraz jego towar Flexi Item aktualizowane będzie PKWIU i producent, Jeżeli nie jest oznaczony PKWiU aktualizowane są tylko dane towaru Flexi item");
            // The quick-send checkboxes from chkCzyVATSzybka to chkCzyCzasSzybka share a template
            // sentence that names a different data item. The VAT and price entries on this line
            // and the next carry word-for-word identical text.
            toolTip1.SetToolTip(this.chkCzyVATSzybka, @"Szybkie wysyłanie w chmurze cen, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyCenaSzybka, @"Szybkie wysyłanie w chmurze cen, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyCenaSRP, @"Szybkie wysyłanie w chmurze SRP, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyStanSzybka, @"Szybkie wysyłanie w chmurze danej wartości, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyWidokSzybka, @"Szybkie wysyłanie w chmurze widoczności produktu, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyStatusSzybka, @"Szybkie wysyłanie w chmurze statusu produktu, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyCzasSzybka, @"Szybkie wysyłanie w chmurze TABELI W2S_PRODUCT308 szyb");

            // This is the longest quick-send text. It adds a menu path written with '->'
            // separators, which are ordinary characters to SetToolTip and carry no special
            // meaning.
            toolTip1.SetToolTip(this.chkCzyPolecany, @"Szybkie wysyłanie w chmurze tabeli W2S_PRODUCT308, produkty polecane, będziemy mogli sterować ręcznie każdą wartością, Ustaw w AllegroMenadżer->Ustawienia kolumn->karta produktu-> w detalach ustawić kolumnę DRUKAUCA gdzie numer cechy 1 100000=produkt polecany");
            // The checkboxes from chkCzyNazwa down to chkCzyDodatkoweOpcjeProduktu reuse the
            // quick-send sentence with the data item swapped. A new checkbox of this kind gets no
            // help until its own call is added to this method.
            toolTip1.SetToolTip(this.chkCzyNazwa, @"Szybkie wysyłanie w chmurze nazwy produktu, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyOpis, @"Szybkie wysyłanie w chmurze opisu produktu, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyKrotkiOpis, @"Szybkie wysyłanie w chmurze krótkiego opisu produktu, będziemy mogli sterować ręcznie każdą wartością");

            toolTip1.SetToolTip(this.chkCzySEO, @"Szybkie wysyłanie w chmurze pól SEO produktu, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyProducent, @"Szybkie wysyłanie w chmurze producenta, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyKategoria, @"Szybkie wysyłanie w chmurze kategorii, będziemy mogli sterować ręcznie każdą wartością");

            toolTip1.SetToolTip(this.chkCzyVAT, @"Szybkie wysyłanie w chmurze stawki VAT, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyJM, @"Szybkie wysyłanie w chmurze jednostki miary, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyCena, @"Szybkie wysyłanie w chmurze ceny, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyCenaSRP, @"Szybkie wysyłanie w chmurze SRP, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyStan, @"Szybkie wysyłanie w chmurze stanu, będziemy mogli sterować ręcznie każdą wartością");

            toolTip1.SetToolTip(this.chkCzyWaga, @"Szybkie wysyłanie w chmurze wagi produktu, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyEAN, @"Szybkie wysyłanie w chmurze kodu kreskowego produktu, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyWidok, @"Szybkie wysyłanie w chmurze widoczności produktu, będziemy mogli sterować ręcznie każdą wartością");
            toolTip1.SetToolTip(this.chkCzyDostepnosci, @"Szybkie wysyłanie w chmurze czasu dostępności, będziemy mogli sterować ręcznie każdą wartością");

            toolTip1.SetToolTip(this.chkCzyCzasDostepnosci, @"Szybkie wysyłanie w chmurze czasu realizacji, będziemy mogli sterować ręcznie każdą wartością");

            toolTip1.SetToolTip(this.chkCzyWymiary, @"Szybkie wysyłanie w chmurze wymiarów produktu, będziemy mogli sterować ręcznie każdą wartością");

            toolTip1.SetToolTip(this.chkCzyPriorytety, @"Szybkie wysyłanie w chmurze priorytetów produktu, będziemy mogli sterować ręcznie każdą wartością");
            // The line after Environment.NewLine documents a field that holds 1 when a product has
            // options and 0 when it has none. This method neither computes nor enforces that
            // value; it only displays the rule.
            toolTip1.SetToolTip(this.chkCzyDodatkoweOpcjeProduktu, @"Szybkie wysyłanie w chmurze personalizacji produktu PrestaShop[1.6+8.0], będziemy mogli sterować ręcznie każdą wartością" + Environment.NewLine + "Pole licz W przypadku produktu z opcjami liczba 1 W przypadku brak opcji liczba 0");

            // Each of the three visibility options gets its own text. radWidokWylacz's is one long
            // line with '->' arrows inside. Assigning these texts does not change which visibility
            // option is selected.
            toolTip1.SetToolTip(this.radWidokWylacz, "Wysyłanie schowanego produktu dla XML'i i Srodowisk, gdzie brak możliwości chowania produktów np. non woo. Użyj jeżeli: Dostępność niedostępny - > Czasowo niedostępny w woo Dostępność niedostępny - > Niedostępny w woo");
            toolTip1.SetToolTip(this.radWidokWidoczny, @"Ustaw produkt jako widoczny w sklepie, identyfikacja poprzez MD5");
            toolTip1.SetToolTip(this.radWidokNiewidoczny, @"Ustaw produkt jako widoczny w sklepie, identyfikacja poprzez MD5(ENG): set the product as visible in the store, identification by MD5");

            // radSEOWylacz, radSEOPuste and radSEOERP each end with a bracketed section.
            // radSEOPuste and radSEOERP share the same trailing number and radSEOWylacz has
            // another. Here those digits are just characters in the literals.
            toolTip1.SetToolTip(this.radSEOWylacz, @"Dotyczy jeżeli nasz system nie będzie wysyłał danych do Strony: Przekazuje wartości ustawione w zakładce 'Opcje wstępne' pola 'SEO Opis, Słowa kluczowe strony' -> 'Pole dla SEO' 1349534947 [#$ToolTips$ = Pole SEO nie będzie wysyłane w ogóle $&&&# = 84327 $#ToolTips$#]");
            toolTip1.SetToolTip(this.radSEOPuste, @"Wypełnienie wartości Puste, lub NULL 1349534947 [#$ToolTips$ = Pola SEO będą własnością Sklepu $&&&# = 84329 $#ToolTips$#]");
            toolTip1.SetToolTip(this.radSEOERP, @"Wypełnia pola SEO wysyłane do sklepu, jeżeli jest na tym same import SEO to ono tylko wtedy zwracane jest do sklepu, jeżeli nie jest to wysyłany Opis*Opis=Domyślne SEO, Słowa kluczowe strony=Domyślne SEO, Pole dla SEO=Domyślne SEO 1349534947 [#$ToolTips$ = Pola SEO będą własnością Sklepu, ale jeżeli w programie występuje import SEO, zostanie on wysłany i nadpisany w sklepie $&&&# = 84329 $#ToolTips$#]");

            //CDN
            toolTip1.SetToolTip(this.lblCN3, "Wariant wysyłki ---> Wysyłaj tylko informację o stanie magazynowym w produktach" + Environment.NewLine + "Ilość wysyłanych produktów z limitem 70 wg. statusu SEND_QUANTITY");
            toolTip1.SetToolTip(this.lblCN4, "Wariant wysyłki ---> Wysyłaj tylko informację o stanie magazynowym w produktach" + Environment.NewLine + "Wartość w dniach, dotyczy produktów z pracą, gdzie następuje potrzebny jest 'TERMIN' realizacji");
            // Each lblCN label gets the stock-only variant line, then Environment.NewLine, then
            // its own detail. As a result, lblCN3 and lblCN5 end up with identical text.
            toolTip1.SetToolTip(this.lblCN5, "Wariant wysyłki ---> Wysyłaj tylko informację o stanie magazynowym w produktach" + Environment.NewLine + "Ilość wysyłanych produktów z limitem 70 wg. statusu SEND_QUANTITY");
            toolTip1.SetToolTip(this.lblCN6, "Wariant wysyłki ---> Wysyłaj tylko informację o stanie magazynowym w produktach" + Environment.NewLine + "Atr3=Produkt/Grupa_kompletacji, to tutaj należy zaznaczyć oraz wprowadzić klucz/identyfikator grupy produktów");
            // Unlike the lblCN labels around it, lblCN7's text does not begin with the stock-only
            // variant line. Its line break comes after its own first sentence.
            toolTip1.SetToolTip(this.lblCN7, "CDN SYSTEM,opcja dla produktów paczkor, która w ciągu x dni przyjdzie do nas z komoletacją, jeżeli koplet przyjdzie szybciej to na produkcie zmie sie ten termine" + Environment.NewLine + "Ilość dni po jakim nastąpi ustawnienie produktu jako niedostępny");
            // The example in this text follows the formula it quotes. For stock -5, the absolute
            // value 5 minus 1 gives 4. The arithmetic is not performed in this method; the tip
            // only states it.
            toolTip1.SetToolTip(this.lblCN8, "Wariant wysyłki ---> Wysyłaj tylko informację o stanie magazynowym w produktach" + Environment.NewLine + "Atr3 specjalny, gdzie produkty w stanie ujemną nieparzystym będą wysyłane o wartości ABS[Stan magazynowy]-1, przykład: -5 będzie wysłane jako 4");
            toolTip1.SetToolTip(this.lblCN9, "Wariant wysyłki ---> Wysyłaj tylko informację o stanie magazynowym w produktach" + Environment.NewLine + "Atr3 = CDResoult, płatniości SalonPlatnosci/OP-TEBA, jeżeli wszystkie produkty mają zerowy vat zostanie ustalona cena netto, a stawka vat Jeżeli Symbol płatność zawiera określony tekst w kolumnie CDN_ERP zostanie obliczona cena netto ze stawki z tabeli PlatnoscParametr!");
            // The seven combo boxes cBcenaNetto3 to cBcenaNetto9 share the first line. Their
            // second lines differ only in the final digit, which matches the digit in the control
            // name: cBcenaNetto3 gets qW2SProductNetto3, and so on up to 9. Another price slot
            // would need its own call in the same pattern.
            toolTip1.SetToolTip(this.cBcenaNetto3, @"Cena netto muszą być zaznaczone odpowiednie magazyny oraz zatwierdzony typ ceny. Cena nie wysyłana do sklepu" + Environment.NewLine + "qW2SProductNetto3");
            toolTip1.SetToolTip(this.cBcenaNetto4, @"Cena netto muszą być zaznaczone odpowiednie magazyny oraz zatwierdzony typ ceny. Cena nie wysyłana do sklepu" + Environment.NewLine + "qW2SProductNetto4");
            toolTip1.SetToolTip(this.cBcenaNetto5, @"Cena netto muszą być zaznaczone odpowiednie magazyny oraz zatwierdzony typ ceny. Cena nie wysyłana do sklepu" + Environment.NewLine + "qW2SProductNetto5");
            toolTip1.SetToolTip(this.cBcenaNetto6, @"Cena netto muszą być zaznaczone odpowiednie magazyny oraz zatwierdzony typ ceny. Cena nie wysyłana do sklepu" + Environment.NewLine + "qW2SProductNetto6");
            toolTip1.SetToolTip(this.cBcenaNetto7, @"Cena netto muszą być zaznaczone odpowiednie magazyny oraz zatwierdzony typ ceny. Cena nie wysyłana do sklepu" + Environment.NewLine + "qW2SProductNetto7");
            toolTip1.SetToolTip(this.cBcenaNetto8, @"Cena netto muszą być zaznaczone odpowiednie magazyny oraz zatwierdzony typ ceny. Cena nie wysyłana do sklepu" + Environment.NewLine + "qW2SProductNetto8");
            toolTip1.SetToolTip(this.cBcenaNetto9, @"Cena netto muszą być zaznaczone odpowiednie magazyny oraz zatwierdzony typ ceny. Cena nie wysyłana do sklepu" + Environment.NewLine + "qW2SProductNetto9");

            // chkFiltrProducentow, chkFiltrDostawca and chkFiltrGrupa receive one identical
            // verbatim sentence, so the three filter checkboxes cannot be told apart by their
            // help.
            toolTip1.SetToolTip(this.chkFiltrProducentow, @"Obsługa poprzez id wyszukiwania rekordu w formatkach");
            toolTip1.SetToolTip(this.chkFiltrDostawca, @"Obsługa poprzez id wyszukiwania rekordu w formatkach");
            toolTip1.SetToolTip(this.chkFiltrGrupa, @"Obsługa poprzez id wyszukiwania rekordu w formatkach");
            // The text's examples work like this. For a received condition '<=1500' the user
            // enters 1500, and products not larger than that are included. For '>=1500' the user
            // again enters 1500, and products not smaller are included. Nothing here reads or
            // validates mTxtFiltrCena or mTxtFiltrDostepnosc.
            toolTip1.SetToolTip(this.label24, "1965102241 [#$ToolTips$ = OBSŁUGA PONIŻEJ PRZESYŁANEJ WARTOŚCI I ICH WARUNKÓW Skróty : >=, >, <=, <, =, <> PRZYKŁAD 1 : OTRZYMUJEMY ==> <=1500, NALEŻY PODAĆ 1500, BĘDZIE OZNACZAJĄCA CO NAM UWZGLĘDNI PRODUKTY NIE WIĘSZE NIŻ OTRZYMANY WYNIK PRZYKŁAD 2 : OTRZYMUJEMY ==> >=1500, NALEŻY PODAĆ 1500, BĘDZIE OZNACZAJĄCA CO NAM UWZGLĘDNI PRODUKTY NIE MNIEJSZE NIŻ OTRZYMANY WYNIK To pole w każdej chwili można wyzerować kasując treść w tym oknie $&&&# = 85175 $#ToolTips$#]");
            // mTxtFiltrCena and mTxtFiltrDostepnosc get this string without the leading digits
            // that label24 and label32 carry. Apart from that prefix all four strings match, so
            // the price filter and the availability filter show identical help.
            toolTip1.SetToolTip(this.mTxtFiltrCena, @"[#$ToolTips$ = OBSŁUGA PONIŻEJ PRZESYŁANEJ WARTOŚCI I ICH WARUNKÓW Skróty : >=, >, <=, <, =, <> PRZYKŁAD 1 : OTRZYMUJEMY ==> <=1500, NALEŻY PODAĆ 1500, BĘDZIE OZNACZAJĄCA CO NAM UWZGLĘDNI PRODUKTY NIE WIĘSZE NIŻ OTRZYMANY WYNIK PRZYKŁAD 2 : OTRZYMUJEMY ==> >=1500, NALEŻY PODAĆ 1500, BĘDZIE OZNACZAJĄCA CO NAM UWZGLĘDNI PRODUKTY NIE MNIEJSZE NIŻ OTRZYMANY WYNIK To pole w każdej chwili można wyzerować kasując treść w tym oknie $&&&# = 85175 $#ToolTips$#]");
            // This copy is verbatim while label24's is a regular literal. With no backslashes or
            // quotes inside, both forms yield the same characters.
            toolTip1.SetToolTip(this.label32, @"1965102241 [#$ToolTips$ = OBSŁUGA PONIŻEJ PRZESYŁANEJ WARTOŚCI I ICH WARUNKÓW Skróty : >=, >, <=, <, =, <> PRZYKŁAD 1 : OTRZYMUJEMY ==> <=1500, NALEŻY PODAĆ 1500, BĘDZIE OZNACZAJĄCA CO NAM UWZGLĘDNI PRODUKTY NIE WIĘSZE NIŻ OTRZYMANY WYNIK PRZYKŁAD 2 : OTRZYMUJEMY ==> >=1500, NALEŻY PODAĆ 1500, BĘDZIE OZNACZAJĄCA CO NAM UWZGLĘDNI PRODUKTY NIE MNIEJSZE NIŻ OTRZYMANY WYNIK To pole w każdej chwili można wyzerować kasując treść w tym oknie $&&&# = 85175 $#ToolTips$#]");
            toolTip1.SetToolTip(this.mTxtFiltrDostepnosc, @"[#$ToolTips$ = OBSŁUGA PONIŻEJ PRZESYŁANEJ WARTOŚCI I ICH WARUNKÓW Skróty : >=, >, <=, <, =, <> PRZYKŁAD 1 : OTRZYMUJEMY ==> <=1500, NALEŻY PODAĆ 1500, BĘDZIE OZNACZAJĄCA CO NAM UWZGLĘDNI PRODUKTY NIE WIĘSZE NIŻ OTRZYMANY WYNIK PRZYKŁAD 2 : OTRZYMUJEMY ==> >=1500, NALEŻY PODAĆ 1500, BĘDZIE OZNACZAJĄCA CO NAM UWZGLĘDNI PRODUKTY NIE MNIEJSZE NIŻ OTRZYMANY WYNIK To pole w każdej chwili można wyzerować kasując treść w tym oknie $&&&# = 85175 $#ToolTips$#]");

            toolTip1.SetToolTip(this.nUDPackageLastDays, "Wariant wysyłki: > Wysyłaj tylko informację o stanie magazynowym w produktach Co oznacza pole: Termin paczki (dni)");
            // nUDPackageLastDays already received a text on the previous line. A ToolTip keeps one
            // text per control and SetToolTip replaces it, so after this method returns the field
            // shows this second, bracketed text.
            toolTip1.SetToolTip(this.nUDPackageLastDays, "1965102241 [#$ToolTips$ = Odsiewane produkty z tytułem paczkę z terminem równym lub wyższym Pole: Termin paczki (dni), wysyłany wtedy produkt ze statusem 'Sprawdź ofertę u dystrybutora' Dotyczy Status. Widoczność: > Niedostępny. Wariant wysyłki: > Wysyłaj tylko informację o stanie magazynowym w produktach $&&&# = 85175 $#ToolTips$#]");

            toolTip1.SetToolTip(this.lbChangeShopStatus, "Wariant sprzedaży ERP ---> SKLEP");
            toolTip1.SetToolTip(this.cbChangeShopStatus, "Wariant sprzedaży ERP ---> SKLEP");
            // cbDefaultExportOrderChannel and lblExportDomyslnyKanalSprzedazy receive identical
            // two-line text: a verbatim first line, Environment.NewLine, then a regular literal.
            toolTip1.SetToolTip(this.cbDefaultExportOrderChannel, @"Wariant sprzedaży ERP ---> SKLEP, domyślny wybór na odbiorcy + dodatkowe rabaty" + Environment.NewLine + "Episkie kody TOP: https://docs.baselinker.com/#:~:text=SYS_EBAY_C");
            toolTip1.SetToolTip(this.lblExportDomyslnyKanalSprzedazy, @"Wariant sprzedaży ERP ---> SKLEP, domyślny wybór na odbiorcy + dodatkowe rabaty" + Environment.NewLine + "Episkie kody TOP: https://docs.baselinker.com/#:~:text=SYS_EBAY_C");

            //FV
            toolTip1.SetToolTip(this.nUpDoInvoiceDownload, @"Okresla od kiedy będą pobierane zamówienia z ZAMÓWIEŃ(faktury, paragony) ze sklepu, importowane jako Faktura ERP");
            // In the invoice block, numeric fields and their labels again share sentences. The
            // value of nUpDoInvoiceDownload, which sets how far back invoices are taken, is not
            // read here and appears nowhere in the help.
            toolTip1.SetToolTip(this.lbInvoiceprzed, @"Okresla od kiedy będą pobierane zamówienia z ZAMÓWIEŃ(faktury, paragony) ze sklepu, importowane jako Faktura ERP");
            // Names such as Invoice.price_excl_tax, Invoice.payment_status_id and
            // Invoice.status_id in these texts are plain words, not members this code accesses.
            // Renaming a field elsewhere cannot break compilation here, but it leaves the help
            // describing the old name.
            toolTip1.SetToolTip(this.chkInvoiceNetto, @"Bez podatku podpowiada Invoice.price_excl_tax i wysyła do systemu źródłowego");

            toolTip1.SetToolTip(this.cbInvoicePriceId, @"Określa status zamówienia wysyłany jako Invoice.payment_status_id");
            toolTip1.SetToolTip(this.lbInvoicePriceId, @"Określa status zamówienia wysyłany jako Invoice.payment_status_id");
            toolTip1.SetToolTip(this.chkOnlyInvoice, "1455826596 [#$ToolTips$ = Jeżeli faktura przyjdzie również wysyłane jest wydanie do PULU (AWW Lumo)$&&&# = 104463 $#ToolTips$#]");
            toolTip1.SetToolTip(this.cbInvoiceStatus, @"Określa status zamówienia wysyłany jako Invoice.status_id Dla Kandor jest na podstawie TYTUŁU FAKTURY 'Zamowienie FV-345/2024' --> Wysyłane jest na podstawie istniejącego FkSzablon.WApi");
            toolTip1.SetToolTip(this.lbInvoiceStatus, @"Określa status zamówienia wysyłany jako Invoice.status_id Dla Kandor jest na podstawie TYTUŁU FAKTURY 'Zamowienie FV-345/2024' --> Wysyłane jest na podstawie istniejącego FkSzablon.WApi");
            toolTip1.SetToolTip(this.chkInvoiceOnlyPaid, @"Wysyłanie tylko opłaconych zamówień Wymagane jest ustawienie pola Status opłacenia w menu Biuro Obsługi Sklepu->Stało statusu, cenników produktów,itp>Statusy");
            // chkInvoiceOnlyOrderExist and chkReceiptOnlyOrderExist in the receipt block get the
            // same literal, so the invoice and receipt versions of this option show identical
            // help.
            toolTip1.SetToolTip(this.chkInvoiceOnlyOrderExist, @"Importowane są tylko żąndania zamówienia, które wcześniej zostały już pobrane");

            toolTip1.SetToolTip(this.cbDefaultInvoicePayment, @"Wymuszenie płatności podczas automatycznego importowania faktur sprzedaży do programu ERP");
            toolTip1.SetToolTip(this.cbInvoiceFiscalDevice, @"Określa urządzenie używane do importu zamówienia");
            toolTip1.SetToolTip(this.cbInvoiceFiscalBrand, @"Określa marke urządzenia używane do importu zamówień jako faktura");

            toolTip1.SetToolTip(this.chkIsSendShopInvoice, @"Wymuszenie wysyłki potwierdzenia do sklepu po pobraniu zamówienia");
            // cbInvoiceChangeStatus gets the same sentence as cb2sklepChangeStatus near the end of
            // the method. Editing one copy does not change the other.
            toolTip1.SetToolTip(this.cbInvoiceChangeStatus, @"Wymuszenie zmiany statusu po imporcie zamównienia na potrzby kolejnych automatycznych imporotów bez komunikacji w drugą stronę");

            // Both printer combos receive the same text, and the literal ends with a space. That
            // trailing space is part of the stored string.
            toolTip1.SetToolTip(this.cbInvoicePrinter, @"Wymuszenie wydruku ");
            toolTip1.SetToolTip(this.cbWZPrinter, @"Wymuszenie wydruku ");
            // From chkIsIdependentInvoice to chkInvoicInERPOrder, each verbatim string wraps a
            // one-line description in the same bracketed layout with its own numbers. The layout
            // is copied by hand in every call, and nothing here checks its form.
            toolTip1.SetToolTip(this.chkIsIdependentInvoice, @"2226856573 [#$ToolTips$ = Importowana jako WZ+faktura bez powiązania $&&&# = 104464 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkInvoiceNumeracjaReczna, @"2226856581 [#$ToolTips$ = Importowana ręcznie faktura$&&&# = 104465 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkInvoiceOrginalData, @"2226856583 [#$ToolTips$ = Importowana z datami wystawienia, sprzedaży zgodnie z datą zamówienia$&&&# = 104466 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkInvoiceDetal, @"2226856589 [#$ToolTips$ = Odbiorca ogólny$&&&# = 104467 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkInvoiceOnlyPoland, @"2226856591 [#$ToolTips$ = Pobierane są tylko zamówienia z adresów w Polsce ERP$&&&# = 104468 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkInvoicInERPOrder, @"2226856592 [#$ToolTips$ = Importowane jest zamówienie$&&&# = 104469 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkInvoiceSendEmail, @"2226856593 [#$ToolTips$ = Wysyłany jest e-mail ze zdefiniowanym szablonem 'Faktura z Emag-aaa'*W przypadku dodatkowego sklepu, system szuka szablonu szablon + formatk xyz np. 'Faktura z Emag-aaa-Marketplace'$&&&# = 104470 $#ToolTips$#]");
            // The doubled quotes around the final word become one pair of quotation marks in the
            // verbatim literal. The literal then closes with a third quote.
            toolTip1.SetToolTip(this.cbInvoiceSeries, @"W przypadku pustej wartości program wyszukuje automatycznie. W innym przypadku wyszukuje serię podaną w polu plus dodatkowo to co w pozycji Kod ""tak""");
            // This is a regular literal, so the quotation marks inside are written as \" escapes.
            // Turning it into a verbatim literal would require doubling them instead.
            toolTip1.SetToolTip(this.chkAddInvoice, "1863451661 [#$ToolTips$ = W przypadku braku klienta dodaje klienta w programie \"ECO\"$&&&# = 104474 $#ToolTips$#]");
            toolTip1.SetToolTip(this.cbInvoiceFiltrSeria, @"Wyszukuje serię za pomocą funkcji dnia, tygodnia, miesiąca, kwartału, roku W przypadku gdy brak serii o podanej nazwie, zostanie dodany do bazy danych z odpowiednimi danymi");
            toolTip1.SetToolTip(this.chkInvoiceReplaceCustomer, @"2226856598 [#$ToolTips$ = Zamiana usera na innego (niekoniecznie systemowego), kopiowanie tylko danych adresowych$&&&# = 104475 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkInvoiceKrajowawWalucie, @"2226856599 [#$ToolTips$ = W przypadku Kraju w walucie zostanie wykonane zamówienie na zasadzie WZ+Faktura bez powiązań Ustaw dla tego pola wyłączone gdy zamówienia w walucie mają być importowane na zasadzie Faktura Walutowa.$&&&# = 104476 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkInvoiceSU2WZ, @"2226856602 [#$ToolTips$ = Zamówienia stanu SU będą importowane na rozchód we wskazanej magazynie$&&&# = 104478 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkInvoiceOrdersLinesCount, @"2226856606 [#$ToolTips$ = Weryfikuje czy zamówienie zawiera jedną pozycję na zamówieniu$&&&# = 104479 $#ToolTips$#]");
            toolTip1.SetToolTip(this.lbKSEF, @"2391169686 [#$ToolTips$ = Wysyłanie Fv na ksef i pobieranie rozszerzonych informacji jak faktura po wysłaniu do ksef$&&&# = 203320 $#ToolTips$#]");
            toolTip1.SetToolTip(this.cbKSEF, @"2391169686 [#$ToolTips$ = Wysyłanie Fv na ksef i pobieranie rozszerzonych informacji jak faktura po wysłaniu do ksef$&&&# = 203320 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkSendToKsef, @"Wysyłka do ksef fv sprzedaży");
            // maxSendAttemptsToKsef and nUDMaxSendAttempsToKsef describe the same limit in
            // slightly different words. The configured number is never read, so the help cannot
            // show the actual attempt count.
            toolTip1.SetToolTip(this.maxSendAttemptsToKsef, "Maksymalna ilość prób faktury wysłania do Ksef");
            toolTip1.SetToolTip(this.nUDMaxSendAttempsToKsef, "Maksymalna ilość prób fv wysłania do Ksef");
            toolTip1.SetToolTip(this.lbInvoicePrintTypes, "Lista dostępnych brandów z wydrukami stanowiących załączniki do wiadomości e-mail wysyłanych na adres klienta");
            toolTip1.SetToolTip(this.cbInvoicePrintTypes, "Lista dostępnych brandów z wydrukami stanowiących załączniki do wiadomości e-mail wysyłanych na adres klienta");
            toolTip1.SetToolTip(this.chkSendDetalToKsef, @"Wysyłka do ksef faktury wysyłki");
            //RP
            toolTip1.SetToolTip(this.cbReceiptType, "Określ, jaki wydruk z programu będzie załącznikiem do e-maila wysyłanego do klienta.");
            // The receipt block parallels the invoice block. cbReceiptUrzadzenieFiskalne,
            // cbReceiptBrand and cbDefaultReceiptPayment have invoice counterparts whose wording
            // is adjusted for receipts.
            toolTip1.SetToolTip(this.cbReceiptUrzadzenieFiskalne, @"Określa urządzenie używane do importu zamówień jako paragon");
            toolTip1.SetToolTip(this.lbReceiptDownload, "965409750 [#$ToolTips$ = Dane zamówienia są pobierane od zadanej daty (od tej daty wstecz) Dane domyślne są tu określone zapytaniom Get_GetDateFromSky$&&&# = 86639 $#ToolTips$#]");

            toolTip1.SetToolTip(this.nUpDoReceiptDownload, "1792936538 [#$ToolTips$ = Dane zamówienia są pobierane od zadanej daty (od tej daty wstecz) dane domyślne są tu określone zapytaniom Get_GetDateFromSky$&&&# = 86633 $#ToolTips$#]");
            toolTip1.SetToolTip(this.nUpDTimeReceipt, "1369159159 [#$ToolTips$ = Co ile ma być praowdzane pobieraniec zamówień)$&&&# = 60526 $#ToolTips$#]");
            toolTip1.SetToolTip(this.lbTimeReceipt, "1119013470 [#$ToolTips$ = Co ile ma być praowdzane pobieraniec zamówień)$&&&# = 60525 $#ToolTips$#]");
            toolTip1.SetToolTip(this.lbParagonTyp, "1389533737 [#$ToolTips$ = Zamówienie, które zostanie pobrane, a dla którego zostanie wystawiony paragon: Pole powinno być uzupełnione $&&&# = 213848 $#ToolTips$#]");
            // cbReceiptPriceId, lbReceiptPriceId, cbReceiptStatus and lbReceiptStatus all get one
            // sentence about forcing a payment status, so their help does not tell the price-id
            // pair from the status pair.
            toolTip1.SetToolTip(this.cbReceiptPriceId, @"Wymusza status płatniości ze sklepu WooCoomerce");
            toolTip1.SetToolTip(this.lbReceiptPriceId, @"Wymusza status płatniości ze sklepu WooCoomerce");
            toolTip1.SetToolTip(this.cbReceiptStatus, @"Wymusza status płatniości ze sklepu WooCoomerce");
            toolTip1.SetToolTip(this.lbReceiptStatus, @"Wymusza status płatniości ze sklepu WooCoomerce");
            toolTip1.SetToolTip(this.chkReceiptOnlyPaid, @"Tylko opłacone zamówienia pobierane jako paragon albo faktura");
            toolTip1.SetToolTip(this.chkReceiptOnlyOrderExist, @"Importowane są tylko żąndania zamówienia, które wcześniej zostały już pobrane");
            toolTip1.SetToolTip(this.cbDefaultReceiptPayment, @"Wymuszenie płatności podczas automatycznego importowania paragonów do programu ERP");
            toolTip1.SetToolTip(this.cbReceiptBrand, @"Określa marke urządzenia używane do importu zamówień jako paragon");
            toolTip1.SetToolTip(this.cbReceiptChangeStatus, @"Dotyczy braku powrotnej komunikacji (nie aktualizacje stanu opłacenia w sklepie)");
            toolTip1.SetToolTip(this.cbReceiptPrinter, "Dotyczy wydruków księgowych");
            toolTip1.SetToolTip(this.chkIsIdependentReceipt, @"Tylko paragon -> Importowana jako paragonowa sprzedaż: Nie sumuje wielu dokumentów WZ na drukarce fiskalnej");
            toolTip1.SetToolTip(this.chkIsSendShopReceipt, @"Wymuszenie wysyłki potwierdzenia JSON do sklepu po pobraniu zamówienia");
            // The text describes a per-order choice. A receipt is issued when every product is in
            // stock or fulfilled automatically and payment is already made; otherwise an invoice
            // is issued. That decision is not made here, only explained.
            toolTip1.SetToolTip(this.chkReceiptsfromOrders, @"Sprzedaż paragonowo - fakturowa, jeżeli wszystkie produkty w zamówieniu znajdują się na magazynie lub zostaną automatycznie zrealizowane,a opłata zakodowana w sklepie była już dokonana program wystawi sprzedaż paragonową, w innym wypadku wystawiona zostanie faktura Wymagane ustawienie statusu opłacenia po zatwierdzeniu zapłaty");

            toolTip1.SetToolTip(this.chkReceiptPayFromOrder, "Płatność z zamówienia: Paragon rozliczany jest od razu na drukarce fiskalnej i symulowany jest POBRANIE proponowaną kwotą.");

            //ZM OPCJE
            toolTip1.SetToolTip(this.label1, @"Jeżeli w polu Cena dostawy jest zero (0) to jest brana ta wartość Dotyczy trybu VAT UE, tylko czystego kraju");
            // label1 and txtMiejsce share a text about a value used when the delivery price is
            // zero. The fallback is not applied in this method, and the text box contents are not
            // read.
            toolTip1.SetToolTip(this.txtMiejsce, @"Jeżeli w polu Cena dostawy jest zero (0) to jest brana ta wartość Dotyczy trybu VAT UE, tylko czystego kraju");
            toolTip1.SetToolTip(this.txtPrefiks, "Dotyczy Uzgodnienia listy udzielonych czynności wykonywanych przez lekarzy/kadrę medyczną oraz fizjoterapeutów na zlecenie lekarzy/kadry medycznej objętych przypadkami, w których świadczeniodawca poza podmiotem leczniczym. Polityka->Szczegóły->Prefiks Obywatelstwo i dokument tożsamości zagraniczna");
            toolTip1.SetToolTip(this.label2, @"Prefiks, stosowany podczas importu Towaru i Usługi wielokrotnie, uzupełnia wybrane pole samym ciągiem znaków. UWAGA: Wyklucza działanie funkcji ASCI DLA FORMATU*Lic.4");
            toolTip1.SetToolTip(this.chkPrefix, @"Prefiks, stosowany podczas importu Towaru i Usługi wielokrotnie, uzupełnia wybrane pole samym ciągiem znaków. UWAGA: Wyklucza działanie funkcji ASCI DLA FORMATU*Lic.4");
            // The meanings of 0 and 1 listed here exist only as text. The combo's items and
            // selected index are not set by this method, so the text must be kept in line with how
            // the combo is filled.
            toolTip1.SetToolTip(this.cbReservationType, "0=Do dyspozycji, 1=Odbiorca OP/rezerwacja nieraportująca*wymagane szablony");
            toolTip1.SetToolTip(this.chkKopletacjaZawsze, @"Wymuszenie kompletacji produktu na Arkuszu Kompletacji, nie częściową realizację Zamówienia*(patrz też opcję cechy dodatkowe: W2SKomplet_Full)");
            toolTip1.SetToolTip(this.chkZamUpdate, @"Optymalizacja importu nowego Zamówienia ze Strony Eliminacja błędów wyświetlania się Zamówień, brak ciągłych dział. automatu Add Exceptions To Automatic Validate: W2S_W.K, W2S_W.K.I&");
            toolTip1.SetToolTip(this.chkZamBrutto, @"Cena przesyłana do sklepu navat, jeżeli pobierana ze zmo brutto Podczas wysyłania obsługuje również funkcję Powrót do utworzonego Zamówienia ze Strony sprzedaży [dodanie cech W2S_W.A] | to pole nie ma innego zastosowania");
            toolTip1.SetToolTip(this.chkKontrahentSymbol, @"Dodaj Kontrahent, poprzez Kod BOS kontrahenta zamówienia(dostępne tylko w AM21+visual, na zamówieniu muszą być uzupełnione NIP+FORMA PŁATNOŚCI, odblokuj tożsamość do edycji)");
            // The control name chkKontrahentSymbol sits inside doubled quotes in this verbatim
            // literal as plain characters. Renaming that checkbox would not update this text.
            toolTip1.SetToolTip(this.chkEdycjaKontr, @"Analogicznie do działania ""chkKontrahentSymbol"", na zamówieniu modyfikowane są tylko dane adresowe");

            toolTip1.SetToolTip(this.chkPrzeliczajDomyslnaJednostkaSprzedazy, @"Zastosowanie * w AM21+Visual, odstawienie domyślnej jednostki na inną jeżeli przeliczenie jest wymagane, np Komin - Zestaw");
            toolTip1.SetToolTip(this.chkPrzeliczajInnaNaGlownaJednostkeNaLinii, @"Likwidacja problemu z przeliczeniem WZ, gdy zestaw składa się z powiązanego produktu o identycznym symbolu przy sumowaniu do produktu głównego, przeliczenie obejmie wszystkie ilości w innych jednostkach na główną jednostkę w zamówieniu np: 22021, Nałożenie na źródło [#$ToolTips$ = Podczas zmiany jednostki linii zamówienia uwzględniane są ilości w innych jednostkach z konwersji na wybraną jednostkę zamówienia$&&&# = 613751 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkCzyJednostkaSubiekta, "1815542751 [#$ToolTips$ = Wysyłanie tylko z symbolem jednostki, bez mnożników celem optymalizacji do strony Subiekt GT.$&&&# = 159161 $#ToolTips$#]");
            // This verbatim literal spans several source lines, so each source line break becomes
            // a line break in the text. Those breaks use the file's saved line ending, which may
            // differ from the Environment.NewLine appended later. Re-indenting or rewrapping these
            // lines changes the displayed text, since any leading spaces become part of it.
            toolTip1.SetToolTip(this.chkNiedodawajProZam, @"Nie dodawaj produktów pro, pro+
Działa tylko z opcją Powroty wykonanych zamówień ze Strony SKLEP[modwybvisual & modwybaw2s & modinterakcjzs] Dostępne tylko w AM21+visual
Wspiera również plugin Program lojalonościowy, jeżeli jest aktywny
Zablokuj produkt sprzedaż z obcymi cenami detal., blokada simpleorder
Powoduje wykonanie RW w plugin exportwwwtoerp do PULU
Jeżeli w produkcie wybrano pole pro brak zmian na zamówieniu
Wymagana opcja pola : 02, ""dodawaj pola 01 zgodnie z nazwami i dodaj pro"" Wtedy aktualizowane są na podstawie otrzymanych danych we wtyczce i też brak zmian
UWAGA! Przy wariancie : plugin exportwwwtoerp* -> AW Na produkcie, Szablon? /Last, wariancie : plugin exportwwwtoerp* -> SEND actions MSSQL integration, Szablon? /Last, wariancie : Edycja produktu ze SKLEP* <- ecoalllegro w rozwoju, Szablon? /Last, wariancie : Edycja produktu ze SKLEP* <- ECOALLEGPROO(obsolet), Szablon? /w rozwoju, wariancie : Edycja produktu ze SKLEP* <- mail, Szablon? relacja z produktem i statusem, Szablon? /w rozwoju, wariancie : Obsługa kont rezygnuj
PRODUKT : Wysyłane na zamówieniu podczas aktualizacji są tylko identyfikatory produktu" + Environment.NewLine + @"Opcja : powroty robi update © po 10 sekundach odnośnie produktu, pomiędzy dostaniem AW a wykonaniem PULu powinien być odstęp 30s, brak dokumentu powoduje, że aktualizacja wykona dopiero RW do PULu");
            // From here to chkNowainstalacja, every call passes an empty literal or a string built
            // only from empty literals and Environment.NewLine, so none of these controls gets
            // words of help. Giving one of them real text means replacing its argument in place.
            toolTip1.SetToolTip(this.chkBlokujProdukt, "");
            toolTip1.SetToolTip(this.chkSklepInternetowy, "");
            toolTip1.SetToolTip(this.chkSzukajPoEAN, "");
            toolTip1.SetToolTip(this.chkNumeracjaMagazyn, "");
            toolTip1.SetToolTip(this.chkSklepInternetowy, "");
            // Empty literal, then Environment.NewLine, then another empty literal, which adds up
            // to Environment.NewLine alone. On Windows that is the two-character string "\r\n", a
            // line break with no visible words.
            toolTip1.SetToolTip(this.chkGroupOrders, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkVATzSubiekt, "");
            toolTip1.SetToolTip(this.chkWithOutVATzSubiekt, "");
            toolTip1.SetToolTip(this.chkBezSymbolu, "");
            toolTip1.SetToolTip(this.chkRozbijSkladniki, "");
            toolTip1.SetToolTip(this.chkMakeTheProductionOrder, "");
            // Three empty literals separated by two Environment.NewLine values give NewLine twice.
            // On Windows that is "\r\n\r\n", four characters with no visible text.
            toolTip1.SetToolTip(this.chkDostawaVAT, "" + Environment.NewLine + "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkQtyGreaterThanZero, "");
            toolTip1.SetToolTip(this.chkOnlyPackage, "");
            toolTip1.SetToolTip(this.lbOrderSource, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.txtSelectedOrderSource, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkValidateNIP, "");
            toolTip1.SetToolTip(this.label3, "");
            // The controls for the default salesperson, payment, price level, warehouse and user
            // in this run get empty text. Their selected values are neither read nor validated by
            // this method.
            toolTip1.SetToolTip(this.cBhandlowiec, "");
            toolTip1.SetToolTip(this.label9, "");
            toolTip1.SetToolTip(this.cbPlatnosc, "");
            toolTip1.SetToolTip(this.label42, "");
            toolTip1.SetToolTip(this.cbPoziomCen, "");
            toolTip1.SetToolTip(this.label11, "");
            toolTip1.SetToolTip(this.cbMagazyn, "");
            toolTip1.SetToolTip(this.label33, "");
            toolTip1.SetToolTip(this.cbUzytkownik, "");
            toolTip1.SetToolTip(this.label34, "");
            toolTip1.SetToolTip(this.cbZamKat, "");
            toolTip1.SetToolTip(this.label35, "");
            toolTip1.SetToolTip(this.nUpDoZamowieniaZPrzed, "");
            toolTip1.SetToolTip(this.chkAlwaysOrderId, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkUpdatePurchasePrice, "");
            toolTip1.SetToolTip(this.chkGUS, "");
            toolTip1.SetToolTip(this.chkExceededSymbol, "");
            toolTip1.SetToolTip(this.chkCzyRabatZawyzajacyCene, "");
            toolTip1.SetToolTip(this.chkRozbijKosztyTransportu, "");
            toolTip1.SetToolTip(this.chkBlockOrderOffStockWarehouse, "");
            toolTip1.SetToolTip(this.chkPaidOrdersOnly, "");
            toolTip1.SetToolTip(this.chkChekQtyInWarehouse, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkTaxVies, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkSkipProduction, "");
            toolTip1.SetToolTip(this.label41, "");
            toolTip1.SetToolTip(this.cbKlasyfikacjaKontrahenta, "");
            toolTip1.SetToolTip(this.label54, "");
            toolTip1.SetToolTip(this.cbDomyslanGrupaCenowaKontrahenta, "");
            toolTip1.SetToolTip(this.label55, "");
            // The customer-symbol controls txtWymusSymbolKontrahenta and chkWymusSymbolKontrahenta
            // get empty text. Whatever symbol is typed in the text box is not looked at here.
            toolTip1.SetToolTip(this.txtWymusSymbolKontrahenta, "");
            toolTip1.SetToolTip(this.chkWymusSymbolKontrahenta, "");
            toolTip1.SetToolTip(this.chkWymusNieAdresKontr, "");
            toolTip1.SetToolTip(this.chkPolaAwnarzedzia, "");
            toolTip1.SetToolTip(this.chkFirstName, "");
            toolTip1.SetToolTip(this.chkKontrahentNIPNazwa, "");
            toolTip1.SetToolTip(this.chkWymusSymbolKontrahentaWithoutNIP, "");
            toolTip1.SetToolTip(this.chkReplaceEmailAllegro, "");
            toolTip1.SetToolTip(this.chkZamienNIPNaPusty, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkReplaceCompanyName, "");
            toolTip1.SetToolTip(this.chkWithOutPhone, "");
            toolTip1.SetToolTip(this.label4, "");
            toolTip1.SetToolTip(this.cBStatusPrzyjecia, "");
            toolTip1.SetToolTip(this.chkBezStatusu, "");
            toolTip1.SetToolTip(this.label5, "");
            toolTip1.SetToolTip(this.cBStatusZakończenia, "");
            toolTip1.SetToolTip(this.cBStatusDownload, "");
            toolTip1.SetToolTip(this.cbWithOutOrderUpdate, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.cbWithOutOrderUpdateProgram, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.lbStatusZamPobrania, "");
            toolTip1.SetToolTip(this.chkMail, "" + Environment.NewLine + "");
            // butZaladujStatusy gets only a line break. Assigning help to a button does not attach
            // or alter any click behaviour; SetToolTip stores the display string and nothing else.
            toolTip1.SetToolTip(this.butZaladujStatusy, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.label15, "");
            toolTip1.SetToolTip(this.nUpDInvoicesFromBefore, "");
            toolTip1.SetToolTip(this.chkWlaczMapowanieStatusow, "");
            toolTip1.SetToolTip(this.cbStatusRemove, "");
            toolTip1.SetToolTip(this.cbSendInvoicePayment, "");
            toolTip1.SetToolTip(this.chkAktualizujZamowieniaTylkoZeStatusem, "");
            toolTip1.SetToolTip(this.lbAktualizacjaZamowieniaTylkoZeStatusem, "");
            toolTip1.SetToolTip(this.cbUpdateOrderOnlyWithStatus, "");
            toolTip1.SetToolTip(this.butDown, "");
            toolTip1.SetToolTip(this.butUp, "");
            toolTip1.SetToolTip(this.butAddUwaga, "");
            toolTip1.SetToolTip(this.chkProduktIF, "");
            toolTip1.SetToolTip(this.chkCenaIF, "");
            toolTip1.SetToolTip(this.chkTylkoKategorie, "");
            toolTip1.SetToolTip(this.chkTylkoZdjecia, "");
            toolTip1.SetToolTip(this.chkTylkoOpis, "");
            toolTip1.SetToolTip(this.chkTylkoWage, "");
            toolTip1.SetToolTip(this.chkTylkoNazwa, "");
            toolTip1.SetToolTip(this.chkTylkoEAN, "");
            toolTip1.SetToolTip(this.chkTylkoCena, "");
            toolTip1.SetToolTip(this.chkBezCenyZakupu, "");
            toolTip1.SetToolTip(this.chkNowyAlgorytmProdukty, "");
            toolTip1.SetToolTip(this.chkZamienWariantyJakoProste, "");
            toolTip1.SetToolTip(this.label6, "");
            toolTip1.SetToolTip(this.cbMagazynProd, "");
            toolTip1.SetToolTip(this.label7, "");
            toolTip1.SetToolTip(this.cbCenyProd, "");
            toolTip1.SetToolTip(this.label8, "");
            toolTip1.SetToolTip(this.cbKatAsorProd, "");
            toolTip1.SetToolTip(this.lbShowProductsFromDays, "");
            toolTip1.SetToolTip(this.nUDShowProductsNotUpdatedFromDays, "");
            toolTip1.SetToolTip(this.chkDodajAktualizujOpisyAlternatywne, "");
            toolTip1.SetToolTip(this.chkWieleSklepow, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.label17, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.cBpoleSklep, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.label52, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.txtWieleSklepow, "" + Environment.NewLine + "");
            // The SMTP host, port, user, password and recipient fields in this run get empty text.
            // SetToolTip only stores the given help string, and the fields' Text values are
            // neither read nor copied into any tip.
            toolTip1.SetToolTip(this.txtHost, "");
            toolTip1.SetToolTip(this.label23, "");
            toolTip1.SetToolTip(this.label25, "");
            toolTip1.SetToolTip(this.txtPort, "");
            toolTip1.SetToolTip(this.label20, "");
            toolTip1.SetToolTip(this.txtMail, "");
            toolTip1.SetToolTip(this.txtUser, "");
            toolTip1.SetToolTip(this.label22, "");
            toolTip1.SetToolTip(this.label21, "");
            toolTip1.SetToolTip(this.txtPwd, "");
            toolTip1.SetToolTip(this.txtTo, "");
            toolTip1.SetToolTip(this.label13, "");
            toolTip1.SetToolTip(this.chkHandlowiec, "");
            toolTip1.SetToolTip(this.chkSMTPSSL, "");
            toolTip1.SetToolTip(this.chkSMTPTLS, "");
            toolTip1.SetToolTip(this.chkSMTPInnyPriorWysylkiEmail, "");
            toolTip1.SetToolTip(this.chkerrSystem, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkerrDB, "" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkRapZam, "");
            toolTip1.SetToolTip(this.chkRapDokFakt, "");
            toolTip1.SetToolTip(this.chkRapUsun3Dni, "");
            toolTip1.SetToolTip(this.chkSendOrdersReport, "");
            toolTip1.SetToolTip(this.chkSendReceiptReport, "");
            toolTip1.SetToolTip(this.chkSendIvoiceReport, "");
            toolTip1.SetToolTip(this.chkSendErrorReport, "");
            toolTip1.SetToolTip(this.chkErrorLogCmd, "");
            toolTip1.SetToolTip(this.chkSendRaportAktualizacjaProduktow, "");
            // Last call of the empty run. The calls after it go back to descriptive texts.
            toolTip1.SetToolTip(this.chkNowainstalacja, "");

            // From here on, calls mix verbatim and regular literals freely. The difference matters
            // only where a string holds backslashes or quotes, as in several calls below.
            toolTip1.SetToolTip(this.chkUpdateSoft, @"Wymuszenie aktualizacji oprogramowania ze strony produktu" + Environment.NewLine + "1732880976 [#$ToolTips$ = Weryfikuj MD5 produktu (wymagany szablon panel * Cech', 'W2S_P.n, typ ezgodny z Formatkami.txt' w bazie danych$&&&# = 43570 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkMapAsort, @"Wartość klasyfikacji statystycznej (domyślnie klasyfikacja CN)");
            // chkSendStany already received a two-line text in the stock-only block near the top
            // of this method. SetToolTip replaces a control's text, so this shorter string is what
            // the checkbox shows after the method returns.
            toolTip1.SetToolTip(this.chkSendStany, @"*independentowo, dodanie stanu procent");
            toolTip1.SetToolTip(this.chkNazwaWopisie, @"Opis kategorii zostanie pobrany jako nazwa kategorii");
            toolTip1.SetToolTip(this.chkStatusUsun, @"Funkcja czasami sprawia problemy niepotrzebnie USUNIĘTA MIMO -1(INF.2)*Statusy aktualne tylko do sklepu");
            // The string ends with Environment.NewLine followed by an empty literal, so the stored
            // text keeps a trailing line break after the bracketed line.
            toolTip1.SetToolTip(this.chkPominAktualizacjeProdukty_Sklep, "Pominięcie aktualizacji nazwy produktu w sklepie -> Produkty Sklep -> Parametry produktów" + Environment.NewLine + "1356718229 [#$ToolTips$ = Brak aktualizacji produktu dla np allegro$&&&# = 84337 $#ToolTips$#]" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkPromoBezGlownej, @"Cena promocyjna wysłana do sklepu identyfikowana jest tylko na podstawie cennika przypisanego do końcówki testowej (+Visual). W tym przypadku nie jest brany pod uwagę cennik odpowiedzialny za cenę w sklepie głównym. Dzięki temu końcówka testowa może nie posiadać parametrów jak cena promocyjna w sklepie głównym");
            toolTip1.SetToolTip(this.chkAtrybutyPoIDArtykulu, @"Służy do dodawania w tym samym produkcie do klona");
            toolTip1.SetToolTip(this.chkProductsWithoutEAN, @"Niedostępny, jeżeli odtwarzana Firma używa zFormatDani.txt browardowanie integracji wsadowej*");
            toolTip1.SetToolTip(this.chkCzyKodKreskowyZamowienie, @"Zamiana Kodu kreskowego po zeskanowaniu na produkcie w zamówieniu np. produkt symbol EMO13931 EAN 5600134316488, że gdy skanujemy NX5600134316654, zamiast dodawac nowy wiersz, widzimi stylka - numer belki, ktorej szukamy-)");
            toolTip1.SetToolTip(this.chkSearchHandlowy, "1887213161 [#$ToolTips$ = Przypisanie przesyłane z parametrów jest szukane w na podstawie Operatora(symbol) Kontrahenta wybranego w zamówieniu$&&&# = 85565 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkGetOrderPaymentsHistory, @"Pobieranie płatności podczas integracji zamówień");
            toolTip1.SetToolTip(this.chkNoCheckOryginal, "1327157094 [#$ToolTips$ = EAN=KOD KRESKOWY$&&&# = 104454 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkFormOnlyInvoice, "Możliwość uruchomienia definiowalnej akcji po pobraniu faktury. Służy do manipulacji danymi faktury w szczególności wymienienia użytkownika.");
            toolTip1.SetToolTip(this.chkFormOnlyInvoiceEmail, "1855456956 [#$ToolTips$ = Wysyłanie tylko tego formularza jako wiadomości email$&&&# = 107152 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkFormOnlyReceipt, @"Pobieranie tylko paragonów");
            toolTip1.SetToolTip(this.chkFormOnlyReceiptEmail, @"Wysyłanie tylko tego formularza jako wiadomości email");

            // chkAvailabilityField's text repeats chkProductsWithoutEAN's word for word, except
            // for the asterisk that closes the earlier one.
            toolTip1.SetToolTip(this.chkAvailabilityField, @"Niedostępny, jeżeli odtwarzana Firma używa zFormatDani.txt browardowanie integracji wsadowej");
            toolTip1.SetToolTip(this.chkKompletReplaceLine, @"Dotyczy tylko nadrzędnego KOMPLETU dla zamówień strony z zestawianiem etykiet");

            // One of the longest strings here, with no Environment.NewLine at all. No break is
            // inserted by this code, whatever width the tip ends up with.
            toolTip1.SetToolTip(this.chkTylkoZeSklepuZam, @"Wyślij tylko zamówienia ze sklepu (BRAK PARAMETRÓW ZE STANÓW 'DOSTĘPNĄ',DOSTĘPNA Z OPÓŹNIENIEM DO 7 DNI' , 'DOSTĘPNĄ OD RĘKI', 'DOSTĘPNĄ W MAGAZYNIE', 'DOSTĘPNĄ W OPÓŹNIENIU', jedynie niedostępne produkty, transport wg trybu 'TRANSPORT ENERGY' gdzie odczekana wielkość istnienia produktu TTL to 3 dni z wartością TTL to 22 dni. plik przygotowanie 'GDY SUMA PRODUKTÓW W ZAMÓWIENIU' jest RÓWNA 'SUMIE PRODUKTÓW DOSTĘPNYCH UWZGLĘDNIAJĄC WARANT DROPS TAK ZAMÓWIENIE ZOSTANIE ZAPRZĘGNIĘTE W ZAMÓWIENIA ZE SKLEPU GREEN statusem paczka z terminem realizacji gdzie termin wysyłki nie jest bardziej oddalony niż dostawa w terminie 3,25 dnia, w przeciwnym wypadku jest wysyłanie w pliku 'tryb TTL mail dostarczenia_tst<> file_name = 'Wysyłany obecnie stan ujemny jest zmniejszany o delta i zastępowany obecnym minusem'O jest dostępnych, 203.0.113.72 -> link_API 1865849403 [#$ToolTips$ = Wymagana kopia plików oryginalnych tab do obsługi Paczków. Za to trzeba zapłacić, oczywiście. Akuracja (jest dostępna 'P' i można go pobrać od dostawcy GREEN, nie element magazynowy)$&&&# = 85567 $#ToolTips$#]");

            toolTip1.SetToolTip(this.chkPowiazaneAllSettings, @"Wysyła wszystkie ustawienia oprócz niektórych w dwóch zakładkach: Sklep internetowy oraz Import zamówień");
            // chkPRoductCheckSlave and chkProductRemoveSlave receive the same verbatim sentence,
            // so the check and remove options show identical help.
            toolTip1.SetToolTip(this.chkPRoductCheckSlave, @"Odbiera informację z Innej instalacji (Ustawienia Odbioru i wysyłki->Opcje->Pole nagłównka,gdzie stosuje się list.API,gdzie obn,itd Dotyczy powiązania mulcio");
            toolTip1.SetToolTip(this.chkProductRemoveSlave, @"Odbiera informację z Innej instalacji (Ustawienia Odbioru i wysyłki->Opcje->Pole nagłównka,gdzie stosuje się list.API,gdzie obn,itd Dotyczy powiązania mulcio");
            toolTip1.SetToolTip(this.chkAddQty1000, "");
            toolTip1.SetToolTip(this.chkWlaczMapowanieStatusowNextStep, "1276879208 [#$ToolTips$ = Edyt.yaml(kind: podwójnie) -> Lista ustawień={Gray: Aktywny, Socket, (green: warunki), propre.txt->add }$&&&# = 107153 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkDeleteLinkedProducts, "Jeżeli parametr jest włączony, to powiązane produkty, które występują na zamówieniu ze strony są usuwane i dodawane są tam gdzie one faktycznie występują. Jako przykład posłuży anonimowa firma sprzedająca wyroby medyczne, która poprzez odpowiednie ustawienie takiego parametru grupuje wielkość zamawianego produktu wg zakresu. W przypadku dostępności Integracja na WynikFormularza.ucb2 w formie opó?nienia-wgranej niejawno: Brak dostępnych produktów + chodzi o adnotacje tekstowe wprowadzane w szablonie pliku w podległych polach tekstowych");
            // In this regular literal each \\ yields one backslash. "c:\\" becomes c:\, and
            // "c:\\\\wapro2sklepXML" becomes c:\\wapro2sklepXML with two backslashes. These paths
            // are only shown, never opened or created.
            toolTip1.SetToolTip(this.chkDebugMode, "Dotyczy pliku pobierania dodatkowych parametrów podczas pracy komunikatów Wymusza utworzenie ERP2STRONAparametrystrona_DotacjeParametryParagonu.txt co n generacji plików wysyłki c:\\ Ustawienie zFormatDani.txt istnieje opcja ustawienia parametru czasu licznika dni -6 wstecz wykonywania komunikatu c:\\wapro2sklepINPUT c:\\wapro2sklepERRORfile c:\\\\wapro2sklepXML");

            toolTip1.SetToolTip(this.chkNL2BR, @"Zamienia znak #u223D;textarea+ na GROUP by poprawnie wysłać dane");
            toolTip1.SetToolTip(this.chkUsunKategorie, @"Potwórzenie kategorii dla tych samych produktów, bied czytajnika kb -> do rozbicia do parametru 1347944558, być może inwersja w płciach atomatu2255925244");
            // Regular literal: \" yields a quotation mark. The two spaces before it are kept
            // exactly as written in the displayed text.
            toolTip1.SetToolTip(this.chkEnableUrlEncode, "Wszystkie znaki już są zapisane w  \"escape\"");
            toolTip1.SetToolTip(this.chkMistralDesc, "Pole jako ŚRODKI TRWALE");
            toolTip1.SetToolTip(this.chkOrderSourceId, @"odzyskać bilety zgodnie z 1874301625 i jeżeli zakresy kodów DZiKIE_INF" + Environment.NewLine + "");
            // The doubled quotes around the option name become single quotation marks, because
            // this literal is verbatim.
            toolTip1.SetToolTip(this.chkAllOrdersIsInvoice, @"Sprzedaż masowa, w bazie wszystkie zamówienia traktowane są jak faktury. W przypadku ustawienia parametru ""Od momentu"" bazy wystawianych zamówień NIE WOLNO wykorzystywać!");
            // This repeats the final sentence of chkDebugMode's text. The closing \\ is an escaped
            // backslash, so the displayed text ends in c:\ with one backslash.
            toolTip1.SetToolTip(this.chkDebugPrintInvoice, "Wymusza utworzenie ERP2STRONAparametrystrona_DotacjeParametryParagonu.txt co n generacji plików wysyłki c:\\");
            toolTip1.SetToolTip(this.chkNotSent, @"1956055125 [#$ToolTips$ = Brak którejkolwiek akcji na pole faktury niewysłane gdzie dozwolone opóźnienie do 24 godz.$&&&# = 84484 $#ToolTips$#]");

            toolTip1.SetToolTip(this.chkAlwaysItem, @"Zawsze towar Visual, w przypadku  zamieniania symbolu na symbol produktu Visual wtedy gdy zostawiamy stary symbol ---------Powoduje że nie jest przeliczane na inne atrybuty");
            toolTip1.SetToolTip(this.chkUsunOpisZBazyW2S, @"Usuwanie treści opisu na produkcie Strony");
            toolTip1.SetToolTip(this.chkSendCNAsDimension, @"1793160269 [#$ToolTips$ = Wysyła do pula origin np: 'in m / in m2' sama wartość / pomnożona przez miarę$&&&# = 84331 $#ToolTips$#]" + Environment.NewLine + "We wtyczce DGtt Edytowany pole https://supplier.example/Pages/StockPriceZloty.ashx");
            // Two separate bracketed sections, one per line, are joined by Environment.NewLine.
            // Each is a regular literal, and both reach the tip unchanged.
            toolTip1.SetToolTip(this.chkReplaceLokalizacja, "1876690996 [#$ToolTips$ = Funkcja działa tylko dla produktu magazynowego w nim występuje dany produkt.$&&&# = 92889 $#ToolTips$#]" + Environment.NewLine + "1938331536 [#$ToolTips$ = Strona musi posiadać daną lokalizację utworzoną w Strona -> Produkty Sklep -> Dostawa (Transport) -> Lokalizacja$&&&# = 85172 $#ToolTips$#]");
            // Only the part after Environment.NewLine is a regular literal, so the \" sequence in
            // it produces a quotation mark. The long first part is verbatim, and the whole value
            // is passed unchanged.
            toolTip1.SetToolTip(this.chkDiffrentPromotionInShoper, @"Dotyczy Sklepów, które ustawiając promocje oznaczają produkt gdy jest przypisana tylko do określonej kategorii => http://shop.example/2950_php/ewarnav_ec/utils_oscommerce/wapro2shop_stock.php?p=pce => Jeżeli jest wybrany typ promocji ceny ustalony w sklepie to włączenie tej opcji ustaw tą promocję na taką jak w sklepie a nie ustawioną w programie" + Environment.NewLine + "jako @status_nazwa_promocji zrekończ tworzenie plików mockupperywace histor. testującetest_subiekttX,wersja=v02, gdzie parametry procesu @status_nagłówka_promocji, gdzie ychona obi sprzedażystraneep.cparametry -> wybór o co chodzi:@kategoria_promocji_producenta_na_products_paraboli stron_cennik w kwadraturachy bez parametrów widocznościniewprowadzone z NIEWPISANIA @cared parametrów aktualiacji 1938331536 [#$ToolTips$ = Wysyłany cennik kol 29701>: [PM1500_ZESTAW BELEK DRZEWIENIOWO DUŻYM] oraz LOKalizacja to ozna>: ' o których mowa na stronach odbiorcy w cechach dodatkowych' Symbol' / Umożliwia prostą implementację te> ułatwia>> śledzenie zmian oraz wykonywanie operatorów na przex '=W2SPromoStatus{Symbol{True}}' Ceche puste, jeżeli są uzupełnione są na Strony uzupełnione puste bez utraścia liczb(jeżeli lokalizacja nie edytowana > poziom promocji ustawiony na niezmienny) Parametr widoczności 'Sm<br 1907, ASCII należy odnosić do drukarek PostScript (czyta listy PS ))' test//2024/V6.0.0 zXML w trybie przykład testowy E\"B2B_ECO&EmoBPORT_EKO2014v73_CONSOLE_DataMediECO_EKO_v7_enova_konfi_v2-0_manifest_byxmlx7_loc_cdnproc_cdnbaza_emolicencja_mpwaga2lokale_feed = $&&&# = 85172 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkSendDocOnlyRelatedToOrders, @"Odpowiada za funkcje otrzymania informacji/plików za formacie [Erpekposrrp] Dokumenty opłacone" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkIndeksProducentaJakoLokalizacja, "");
            toolTip1.SetToolTip(this.chkNoInfiniteRequest, "1857064940 [#$ToolTips$ = Eliminacja infinity>hm~documents[Definitions] in case of wywoływanego client processpatterns-patterns.yaml{value:{type:{Template Name:prekompletowanie,acknowledgePatterns:{duration:20'}}}}zarządzenie>: Statusy oczekiwania* {|>w istocie< default`} wymagany do odwonień'chkNoInfiniteRequest: true$&&&# = 135529 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkWithOutDeliveryCost, @"Wysyłany kod brutto ze ponętrzność");
            toolTip1.SetToolTip(this.chkWyslijOpisSkroconyBaseLinker, @"Opis skrócony zostanie pobrany jako extended description");
            toolTip1.SetToolTip(this.chkSellyPersonalComment, @"Produkt+ Cechy(np. komentarz, wersja (rocznik productsja), etc.) nie wysłane do sklepu, musi być zaznaczony odpowiedni magazyn oraz typ ceny");
            toolTip1.SetToolTip(this.chkVoucherToAdditionalFields, @"Informacje z kuponów, program wysyła ee dodatkowe pola. Kolumny: 60551= nazwa kuponu, 60552= cena, 60553= Identyfikator płatności");
            // Three parts joined by Environment.NewLine. In the verbatim middle part each pair of
            // quotes becomes one, so four quotes in a row give two quote characters. The
            // 30-character limit the text mentions is not checked here, and no characters are
            // converted by this method.
            toolTip1.SetToolTip(this.chkChangeOrdersDataToEnglishChars, @"1859673241 [#$ToolTips$ = Podczas pobierania zamówień zmienia dane na znaki angielskie i usuwa zbędne spacje$&&&# = 100313 $#ToolTips$#]" + Environment.NewLine + @"Dane zamieniane: Informacje o kliencie, nazwy produktów*na znaki angielskie i usuwa zbędne spacje [PARAGON - imię i nazwisko oraz nazwa towaru musi być krótsza niż 30 znaków zgodnie z ustawą.] UWAGA! Prefixy też uproszczone! Wymagane cechy - patrz ""Opcje odbioru"""" ukryta ""Import"" na wersji 2.0.7" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkAtrybuty, @"Aktualizacja atrybutów gdzie aktualizacja zostaje poprzez dosłanie przy produkcie wg symbolu atrybutów");
            toolTip1.SetToolTip(this.label26, "");
            // txtSepAtrybutu gets a short label-like text. The separator typed into it is not
            // read, so the help cannot show the current separator.
            toolTip1.SetToolTip(this.txtSepAtrybutu, @"Separator atrybutu");
            // Environment.NewLine sits inside the bracketed section. The section's opening and
            // closing markers therefore end up on different lines of the displayed text.
            toolTip1.SetToolTip(this.chkUsunAtrybuty, "1855456941 [#$ToolTips$ = Usunięcie atrybutów w sklepie których nie było w pliku po aktualizacji." + Environment.NewLine + "W przypadku wyłączenia, ATR_ELIMO rekord nie zostanie usunięty dzięki czemu będą widoczne garravan warianty atrybutów (zachowuje się tak samo jak sklep)$&&&# = 84384 $#ToolTips$#]");

            // Typographic quotation marks need no escaping and appear as typed. The doubled
            // straight quotes are collapsed to one each by the verbatim literal.
            toolTip1.SetToolTip(this.label37, @"Wymaga włączonej opcji w zakładce - Host, port i login - 'Search into Ulike'Brak mechanizmu tej aktualizacji „w locie” na produkcji BSW o produkt np niedostępny, jeżeli wybrany odbiorca należy do Grupy odbiorcze SOP oraz czyści nazwę produktu ZWi Szablony -""BS Wypchnięcie aktualizacji produktu do kolejki PreBSW15* Obsługa interfejsów JSON/XML""");
            // The SMS controls here (login, host labels, on/off checkbox, sender name, number and
            // test button) only receive texts. The values in txtSMSlogin, txtSMSName and
            // txtSMSNumer are not read.
            toolTip1.SetToolTip(this.txtSMSlogin, @"Login service sms to gateway api {SMS API specification}");
            toolTip1.SetToolTip(this.label38, "1887829044 [#$ToolTips$ = \"1847 Host API\"");
            toolTip1.SetToolTip(this.label36, @"Host SMS zależy od rozszerzenia #~panel - np. 'SMS panel lormeVan, 2017a '{{#} BELKA}}");
            toolTip1.SetToolTip(this.chkSMSon, @"Powiadomienia sms ON {SMS notifications ON}");
            toolTip1.SetToolTip(this.chkSMSeco, "--> Węgiel - plik FAKi | - dotyczy uzgodnienia dot.Nazwa programu wspierającego przesyłanie SMS {plik o zawartości np. 'FAKi' = BRAK}");
            toolTip1.SetToolTip(this.txtSMSName, "Dotyczy definicji wyszukiwania kolumn statystycznych bazy -> Parametry baz/pracownicy c:\\bazy\\SZCZEBEL.DAT* {\"SZCZEBEL\" i \"Nazwa produktu\"w wierszu c:\\Bazy\\produkty_dane> Jtsk Flexi3 - konieczna jest obecność ich (DAT.txt)}");
            toolTip1.SetToolTip(this.txtSMSNumer, @"Numer telefonu wysłanej iterki natężenia zdarzenia komunikatu {000000000}");
            toolTip1.SetToolTip(this.butSMScheck, @"Test połączenia ze stroną SMS dla wersji darmowej +ECO-FLEXITE+V.2 module");
            // The text nests several bracketed sections inside one another, all as plain
            // characters. It ends with Environment.NewLine plus an empty literal, which leaves a
            // trailing line break.
            toolTip1.SetToolTip(this.chkWieleBaz, "Umożliwia pobranie zamówień gdzie baza w kodzie kreskowym(minimalnej) jest po atrybucie Special Order Id dostawcy acqp z 1832590501 [#$ToolTips$ = method:get,parameters:Ko~SVFix> hand,active:{0>0},expected_knowledge_items:{connc: plik; parameters:{[{3532151360 [#$ToolTips$ = (Uprawnienie dla Kobiet i Małżeństw)$&&&# = 135578 $#ToolTips$#]},{1847814564 [# = 135518 ##]},{1832590501 [#$ToolTips$ = DPD Pickup$&&&# = 135532 $#ToolTips$#]},{1411513718 [#$ToolTips$ = Traditional [form-uam, not canonical.method=request)$&&&# = 135512 $#ToolTips$#]}); })' Ie + Wartości: tak do obu plików i redukcja do tylko{BAZA}jako tablica baz" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.label43, @"Nazwa bazy z której pobierane będą zamówienia, np. eShop"">: plik.msc{Privilege:Parm:String=Zawsze:Validate:test:CSZERWONA <> 0&&0<>&} : jedynie { name:{n: $Zawsze-Error .&&&# = 135585 $#ToolTips$#]}: test | assert contains: USLY WYNIK+Dla jeżeli eMULIADOWY pobierane z opłaconej kasy w Singiery -Pk@EIRK_NAGŁÓWK>SC");
            toolTip1.SetToolTip(this.txtDBname, "");
            toolTip1.SetToolTip(this.butWyborBazy, "1836803272 [#$ToolTips$ = Wybiera kilka baz gdzie prawy nawias kolejna baza do pobrania np. BRAK =SGPZFOMBUD [#2355138641 [#$ToolTips$ = ] Panel oprogramowania w otwartku$&&&# = 135516 $#ToolTips$#]]</syn> {zB aktual 4.5, 4.5.4.5, 5.0Schemat [# = 65756 ##]");
            // Each doubled backslash in this regular literal gives one backslash, so the path in
            // the text shows single separators. The string ends with a trailing line break.
            toolTip1.SetToolTip(this.chkWieleFirm, "Jeżeli będzie więcej baz danych w serwerze i na podstawie sklepu będą pobierane zamówienia ze wszystkich baz. Proszę też sprawdzić zFormatDani.txt firmabmdatafirmElBazakasa! oraz D\\Bazy_Definicje\\BIS" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkStanWieleBaz, "Gdy używamy parametru WIELE BAZ to wysyłany jest stan od każdej z baz skonfigurowanych w serwerze" + Environment.NewLine + "");
            // In this verbatim literal the final backslash is an ordinary character, and the quote
            // right after it ends the string. The text therefore ends with a backslash. As a
            // regular literal, the same characters would escape the quote instead.
            toolTip1.SetToolTip(this.label18, @"Ścieżka wirtualnych cech dodatkowych z innego programu/katalogu #u000d;\");
            toolTip1.SetToolTip(this.txtCechyFTPSciezka, @"Pole usunięte z płci #[#x27F502FbDQWHCT4@@SWLJG@@JOXYQ@UTWGS[DOLR@@QAMP:V@@RKMOPUXWZ@OX:]#;# (w sensie> #(+)Przykładowy~-SZSZ> zgodne(144151363MP Forms search)Przykładowy");

            // In this regular literal \\ yields one backslash, \" one quotation mark, and each \n
            // a bare line feed rather than Environment.NewLine. The text therefore breaks onto new
            // lines partway through the string.
            toolTip1.SetToolTip(this.button1, "Ścieżka w tablicy w kodzie {cennik {warunek (dotyczy danych historycznych!)(\\{1\\} OR {2} <>> {Cennik}.dbo.Produkt_Cenna) Select ID From Waluta where Symbol: ={0} reguła parametry {Parm:String='fillDetail'} Konieczna jest obecność tych plików. Ważne aby plik W2SCechyHTTP.xml istaniał w katalogu wskazanym. Pliki np hdmi.sdb moją być różnych plików!!! D:\\shop.example\\ Lokalna lokal nie może być UNCde \"//host/file://katalog, //Folder_w_katalog, //2024/V6.0.0 zXML w trybie przyk\n\n:Katalog \" [#80 @:SERVER<NAME:RPOZ_ID='INT'hJ5D<EXTERNAL>><<Outdir></OutDir>]\"GŁÓWKA/NA:przestrzeń-id:definicje.CherryPY \"Głdirowiek@#RPG_WT_NGWROSTVIS@@RJe\" |jeżeli umie mniej niż 5mm szkoda wysyłać we wtyczce? chciałbym: 12_D1635391277796700100982.xsq\"2024\"¨");
            toolTip1.SetToolTip(this.label19, "SVGTabel Ścieżek aktualizowanych plików przy produkcie {jako załącznik_wersja 4_druga/KURYELOGIA garażka = dostawcą produktów = BLOKADA KONTROLI MATERIAŁÓW z~~~countries>åLSH_DOCUMENT~TrylogiaCH_0185> phantom agent(5115981582-98512608 $$$$##$$$$#");
            toolTip1.SetToolTip(this.txtCechyHTTP, "");
            toolTip1.SetToolTip(this.noweWyslijParametryCheckBox, "");
            // Markup-like pieces such as <br> are shown as typed, because a standard ToolTip
            // displays plain text. The bracketed section follows a verbatim first line and
            // Environment.NewLine.
            toolTip1.SetToolTip(this.chkTabeleDodatkowe, @"Tworzenie tabel dodatkowych w bazie danych zawierające cechy CH" + Environment.NewLine + "1932544834 [#$ToolTips$ = Aktualizacja format ''W2SCHotl01.txt', 'W2SCHO&KlogireYamadawi!',<br>: = {be}.{obi | uwzględniając przy}', 'W2 GastroW1_TST.txt', 'W2SChatWersionKlint',' (KonwersjagarDrucknych /, 106.7)26360243_P_YEnde>Hier w pewschen teksty bei der_1W60_L_sprehID000012pro fi okolicy przysposobienie;faz32}_0 (x = 111.9)180200}.file.extensions + 2> arguments; - file extensions---'.INI','.PDF','.JPG','.XLS','.htm','.LAK','.JXR','.CRD','.KEY','.CXLS': - :executadores//INFOSYSTEM//HOST_OSCUPACAOCDN//HBA/132.mm/StandardRE.h: '#' @oédrosser////echo nie dodaje#= '>'pole: @LAPOZ /'$&&&# = 85172 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkCechyPolaDodatkowe, "Dodaj pola sampliczne w ECO -systemie {[Zm20pż[dc]_Jot[`:b]_Forms[/]Npl __IS[.]_Voice,footer-date + trigger gateway}}}. \\ Wersja zawsze 2 'W2SKomplet.txt' -> [`odkwwaracjifizgroup#] oraz 'W2S_Status_Definition.txt' -> [Foot path output] |> emo emo emo emo productimpulscallbackimpulsecomponentsfunctionobservation/istdefinewallnaggirosulew/kohastring/zeput/szę/" + Environment.NewLine + "");

            toolTip1.SetToolTip(this.chkDeleteParmsWhenUpdating, "Opcja Czyszczenie rekordów metod w edytorze (patrz obszar w 2255925589 w obszarze AW instalacji!)kodeditor/licwas> [parametros://availability] 1932768317 [#$ToolTips$ = put@generatewithktw$({price:{include:{body:[{value:{view:{0}}}},{value:{ link: {@0:@0}}},{value:{ key: {@0, Text: (31})}}], @2:((version &$ig@)-#~)$&&&# = 44645 $#ToolTips$#]");
            toolTip1.SetToolTip(this.chkBSWDebug, @"Parametr skasujący dane wsadowe" + Environment.NewLine + "");
            toolTip1.SetToolTip(this.chkBSWUpdateOrder, @"Plik Kod Firmowy_zagrody.txt -> `drón::mediaExpert::warunek->wymiany1898326Ware_Zagroda (zaznaczony prekomplet będzie wyborem A)>zaznaczony w obu przyciskach wody prekompletowanie, a nie kolejkowanie > ""zFormatDani.txt"": <self_GA2d_wyb_mwszy: AA2d_(receiver.own.c.p.active.size.inRepair.WART_DEFINICJI_FONT_WART_DEFINICJI_FONT: 0))>>. `" + Environment.NewLine + ", zaznaczony w obu przyciskach wody prekompletowanie, a nie kolejkowanie > \"Formatki.txt\":");
            // The chkBSW blocking options for orders, invoices, receipts and stock get texts of
            // one shape, with a short tag appended after a bracketed section. chkBSWBlockReceipt's
            // text has no bracketed section.
            toolTip1.SetToolTip(this.chkBSWBlockOrder, "1927666344 [#$ToolTips$ = Zaznaczenie tej opcji powoduje automatyczne zablokowanie wysłania dokumentu na zamówieniu na podstawie szablonów:$&&&# = 84366 $#ToolTips$#] -API_v3 BSW:KOMANDA DO RESTARTU");
            toolTip1.SetToolTip(this.chkBSWBlokInvoice, "1927666331 [#$ToolTips$ = Analogicznie do zamówienia ze strony powoduje automatyczne zablokowanie wysłania dokumentu na zamówieniu na podstawie szablonów:$&&&# = 84367 $#ToolTips$#] -Faktura");
            toolTip1.SetToolTip(this.chkBSWBlockReceipt, "Analogicznie do zamówienia ze strony powoduje automatyczne zablokowanie wysłania dokumentu na zamówieniu na podstawie szablonów: -Faktura bez stanu");
            toolTip1.SetToolTip(this.chkBSWBlockState, "1927666333 [#$ToolTips$ = Analogicznie do zamówienia ze strony powoduje automatyczne zablokowanie wysłania stanu na podstawie szablonów:$&&&# = 84369 $#ToolTips$#] -BSW:STAN -Faktura bez stanu-stany");
            // The number of days this label describes lives in nUDBSWBlockToCount, which gets
            // empty text on the next line. Its value is not read here.
            toolTip1.SetToolTip(this.lbBSWBlockToCount, "W przypadku zaznaczenia powyższego parametru(za wyjątkiem R i RE) wystawione dokumenty zostanę zablokowane na określoną przez parametr ilość dni");
            toolTip1.SetToolTip(this.nUDBSWBlockToCount, "");
            toolTip1.SetToolTip(this.chkBSWUpdateQueue, "1927666339 [#$ToolTips$ = (tylko dla wersji BaseLinkerWorld Guardian Shield #(Marzec2023) na porozumieniu o nieujawnieniu danych w dniu 25.05.2020 z \"Nordwind\"$&&&# = 85570 $#ToolTips$#] zazwyczaj międzynarodowe, ale również działające w Polsce) ograniczyć ilość zapytań..., co 30 sekund).");
            toolTip1.SetToolTip(this.nUDBSWUpdateQueue, "");

            // lb2sklepSource gets the plain sentence. cb2SklepSource, two calls later, gets the
            // same sentence wrapped in a bracketed section.
            toolTip1.SetToolTip(this.lb2sklepSource, "Parametr w Plikach na podstawie wypełnienia cechy dodatkowej B2B_source");
            toolTip1.SetToolTip(this.lb2sklepOrderSuffix, @"Dodawany do nr zamówień wysyłnych do SKLEP_Gataway w sufiksie:-2026$&&&# = 109252 $#ToolTips$#]");
            toolTip1.SetToolTip(this.cb2SklepSource, "1847440806 [#$ToolTips$ = Parametr w Plikach na podstawie wypełnienia cechy dodatkowej B2B_source$&&&# = 109247 $#ToolTips$#]");
            toolTip1.SetToolTip(this.cb2sklepChangeStatus, @"Wymuszenie zmiany statusu po imporcie zamównienia na potrzby kolejnych automatycznych imporotów bez komunikacji w drugą stronę");
            toolTip1.SetToolTip(this.txt2sklepOrderSuffix, @"Dodawany do nr zamówień wysyłnych do SKLEP_Gataway w sufiksie:-2026");
            toolTip1.SetToolTip(this.chk2sklepOnlyOrder, "Wysyłaj tylko wybrane systemy");
            toolTip1.SetToolTip(this.chk2sklepUpdateOrder, @"Wysyłaj tylko wybrane systemy, np ekonet, baselinker,, ekopoz");
            toolTip1.SetToolTip(this.chk2sklepPaymentAsPaymentWithDeliveryMethod, @"Cecha do realizacji programistycznej dla danego odbiorcy na stronie definicji ceny");
            // Regular literal: \\ gives one backslash and each \" a quotation mark. The braces and
            // pipes are plain characters, since no formatting is applied.
            toolTip1.SetToolTip(this.cb2SklepCOD, "Ustawienie tego opcji wprowadza płatności wysyłane z adresów spoza Polski do trybu Faktura WWt classy! Dostępne od wersji 2.0.0. Przykład: e.sellasist, demandware{joorm\\App}.{get token{form-area}}}&|\"000000&i\"");
            // This is the last assignment. The method returns without setting any ToolTip property
            // such as delays or activation, so the instance keeps its default behaviour for every
            // control above.
            toolTip1.SetToolTip(this.lb2sklepCOD, @"Pobranie towaru wartość pola: Identyfikatory płatności pociągu normatywów dla imports zamówienia strony macierzystej i zastępczej wysyłający pobranie towaru = Wartość wpisana w polu wprowadza płatności wysyłane z adresów spoza Polski do trybu Faktura WW");
        }
    }
}
#pragma warning restore CS0618
