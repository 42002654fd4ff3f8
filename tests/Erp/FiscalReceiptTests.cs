/*
 * Tests send receipts through Fabryka.MakeReceipt to a FiscalDevice that listens on a local TCP
 * port, records each command's name and arguments, and answers through a callback. In the test
 * names, kind 1 is Posnet and kind 3 is Elzab. Network builds connection parameters that point at
 * such a device. The tests check the command order, the format of line arguments, totals in grosze
 * and the VAT position or register taken from the rate table the device reports. They also check
 * how a refused line or a terminal fault ends the receipt, and that the connection check closes
 * communication.
 */
using System.Collections.Generic;
using System.Linq;
using lormeVan.Fiscalization.Interface;
using lormeVan.Set;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// Receipts sent to the fiscal printers as the settings screen starts them (Fabryka.MakeReceipt),
    /// over TCP to a test's own device: the fiscal lines, the totals in grosze and the VAT registers
    /// the drivers compute.
    /// </summary>
    public class FiscalReceiptTests
    {
        /// <summary>
        /// Name carries "host:port". The port-less form is refused by a test below.
        /// </summary>
        private static Parametr Network(FiscalDevice device) => new Parametr
        {
            Name = "127.0.0.1:" + device.Port,
            Speed = 9600,
            TypeConnection = Connection.NETWORK,
            PaymentName = "Gotowka",
            PaymentId = 0,
            NIP = string.Empty,
            Number = string.Empty
        };

        /// <summary>
        /// Command 108001 is answered with four rates in the order 23, 8, 5, 0, and every other
        /// command with "0". A rate missing from this list, such as 7, gets position -1.
        /// </summary>
        private static string PosnetAnswer(FiscalDevice.Call call)
        {
            if (call.Name == "108001")
                return "0\tPTUA=23%\tPTUB=8%\tPTUC=5%\tPTUD=0%";
            return "0";
        }

        [Fact]
        public void Posnet_receipt_sends_lines_with_prices_in_grosze_and_device_vat_positions_then_the_total()
        {
            using (var device = new FiscalDevice(PosnetAnswer))
            {
                IKasa kasa = Fabryka.MakeReceipt(1);
                var lines = new List<Line>
                {
                    new Line { Name = "Kubek", Price = 12.345m, Qty = 2, VAT = "23" },
                    new Line { Name = "Herbata", Price = 10.00m, Qty = 1.5m, VAT = "8" }
                };

                Message result = kasa.AddReceipt(Network(device), lines);

                Assert.False(result.Error, result.Msg);
                var calls = device.Calls;
                // The rate table is read before any line is sent. After 1008 comes one 108 per
                // line, then 206 and 207 with the same sum, and 210 last.
                Assert.Equal(new[] { "108001", "1008", "108", "108", "206", "207", "210" }, calls.Select(c => c.Name).ToArray());
                // The price is cut to whole grosze (12.345 -> 1234); the VAT id is the rate's place in the device's table.
                Assert.EndsWith("2&&1234&0&&PTU0&0", calls[2].Arguments);
                Assert.StartsWith("Kubek\t", calls[2].Arguments);
                // A quantity of 1.5 is sent as written and 10.00 goes as 1000 grosze. The 8% rate
                // sits at place 1 of the device's list.
                Assert.EndsWith("1.5&&1000&1&&PTU1&0", calls[3].Arguments);
                // 1234 x 2 + 1000 x 1.5 = 3968 grosze, paid and closed with the same sum.
                Assert.Equal("Reszta=NIE&COP=PW&Suma=3968&Kod=Gotowka0", calls[4].Arguments);
                Assert.Equal("Kwota=3968&CRC=&Nazwisko=&NIP=&Odes=NIE", calls[5].Arguments);
            }
        }

        [Fact]
        public void Posnet_sends_position_minus_one_for_a_rate_the_device_lacks()
        {
            using (var device = new FiscalDevice(PosnetAnswer))
            {
                var lines = new List<Line> { new Line { Name = "Usluga", Price = 1m, Qty = 1, VAT = "7" } };

                Fabryka.MakeReceipt(1).AddReceipt(Network(device), lines);

                // 7% is absent from the device's list, so both the position and the PTU suffix
                // become -1.
                Assert.EndsWith("1&&100&-1&&PTU-1&0", device.Calls.First(c => c.Name == "108").Arguments);
            }
        }

        [Fact]
        public void Posnet_pays_a_line_value_with_half_a_grosz_rounded_as_the_printer_does()
        {
            using (var device = new FiscalDevice(PosnetAnswer))
            {
                var lines = new List<Line> { new Line { Name = "Kawa", Price = 2.50m, Qty = 1.23m, VAT = "23" } };

                Fabryka.MakeReceipt(1).AddReceipt(Network(device), lines);

                // 250 x 1.23 = 307.5 grosze, which the printer rounds to 308.
                Assert.Equal("Kwota=308&CRC=&Nazwisko=&NIP=&Odes=NIE", device.Calls.First(c => c.Name == "207").Arguments);
            }
        }

        [Fact]
        public void Posnet_stops_at_a_refused_line_and_closes_the_open_document()
        {
            // Every 108 is answered "5", so the first line is already refused.
            using (var device = new FiscalDevice(c => c.Name == "108" ? "5" : PosnetAnswer(c)))
            {
                var lines = new List<Line>
                {
                    new Line { Name = "Kubek", Price = 1m, Qty = 1, VAT = "23" },
                    new Line { Name = "Talerz", Price = 2m, Qty = 1, VAT = "23" }
                };

                Message result = Fabryka.MakeReceipt(1).AddReceipt(Network(device), lines);

                Assert.True(result.Error);
                Assert.StartsWith("Nie można dodać pozycji Kubek do wydruku.", result.Msg);
                var names = device.Calls.Select(c => c.Name).ToArray();
                // The second line, 206 and 207 are never sent, but 210 still follows the refused
                // line.
                Assert.Equal(new[] { "108001", "1008", "108", "210" }, names);
            }
        }

        [Fact]
        public void Posnet_turns_a_payment_terminal_fault_into_a_print_error_not_a_failure()
        {
            using (var device = new FiscalDevice(c =>
            {
                // 207 gets code 65540, and only a 1008 sent with empty arguments gets the
                // terminal-fault text. The result must be a PrintError with the Polish message,
                // not an Error.
                if (c.Name == "207") return "65540";
                if (c.Name == "1008" && c.Arguments == string.Empty) return "0\tBlad=TerminalNieOdpowiada";
                return PosnetAnswer(c);
            }))
            {
                var lines = new List<Line> { new Line { Name = "Kubek", Price = 1m, Qty = 1, VAT = "23" } };

                Message result = Fabryka.MakeReceipt(1).AddReceipt(Network(device), lines);

                Assert.False(result.Error);
                Assert.True(result.PrintError);
                Assert.Equal("Brak połączenia z terminalem płatności. Proszę spróbować ponownie.", result.Msg);
            }
        }

        [Fact]
        public void Posnet_refuses_a_network_address_without_a_port()
        {
            // Name has no ":port" part, so the address is refused with an error naming the POSNET
            // kind.
            var parametr = new Parametr { Name = "127.0.0.1", TypeConnection = Connection.NETWORK };

            Message result = Fabryka.MakeReceipt(1).AddReceipt(parametr, new List<Line> { new Line { Name = "X", Price = 1m, Qty = 1, VAT = "23" } });

            Assert.True(result.Error);
            Assert.Equal("Podano nieprawidłowy adres IP dla kasy typu POSNET", result.Msg);
        }

        [Fact]
        public void Elzab_receipt_pays_the_total_of_two_decimal_quantities_and_picks_the_vat_register()
        {
            // The ReadVAT reply is "0", the number of rates (4), then each rate in hundredths of a
            // percent: 23, 8, 5 and 0.
            using (var device = new FiscalDevice(c => c.Name == "ReadVAT" ? "0\t4\t2300\t800\t500\t0" : "0"))
            {
                IKasa kasa = Fabryka.MakeReceipt(3);
                var lines = new List<Line>
                {
                    new Line { Name = "Kawa", Price = 2.50m, Qty = 1.234m, VAT = "23", JM = "kg" },
                    new Line { Name = "Chleb", Price = 4.00m, Qty = 1, VAT = "8", JM = "szt" },
                    new Line { Name = "Ksiazka", Price = 30.00m, Qty = 1, VAT = "0", JM = "szt" }
                };

                Message result = kasa.AddReceipt(Network(device), lines);

                Assert.False(result.Error, result.Msg);
                Assert.Equal("Paragon został wydrukowany", result.Msg);
                var calls = device.Calls;
                // pFillPayment is sent before ReceiptBegin, so the total is computed from all
                // lines before any line goes out. OpenDrawer comes before ReceiptEnd.
                Assert.Equal(new[] { "CommunicationInit2", "ReadVAT", "pFillPayment", "ReceiptBegin", "pReceiptItemEx", "pReceiptItemEx", "pReceiptItemEx", "OpenDrawer", "ReceiptEnd", "CommunicationEnd" },
                    calls.Select(c => c.Name).ToArray());
                // 2.50 x 1.23 = 3.075 is rounded to 3.08 as the printer does: 3.08 + 4.00 + 30.00 = 3708 grosze.
                Assert.Equal("1\tGotowka\t3708\t0", calls[2].Arguments);
                // Register 1 holds 23%, register 2 8%, register 4 0%; quantity 1.234 goes as 123 with 2 decimals.
                Assert.Equal("1\tKawa\t1\t0\t123\t2\tkg\t250", calls[4].Arguments);
                // A quantity of 1 goes as 100 with 2 decimals, 4.00 goes as 400, and 8% sits in
                // register 2.
                Assert.Equal("1\tChleb\t2\t0\t100\t2\tszt\t400", calls[5].Arguments);
                Assert.Equal("1\tKsiazka\t4\t0\t100\t2\tszt\t3000", calls[6].Arguments);
            }
        }

        [Fact]
        public void Elzab_receipt_with_a_refused_line_ends_the_communication()
        {
            // Three rates are reported, and every pReceiptItemEx is answered "5".
            using (var device = new FiscalDevice(c => c.Name == "ReadVAT" ? "0\t3\t2300\t800\t500" : c.Name == "pReceiptItemEx" ? "5" : "0"))
            {
                var lines = new List<Line> { new Line { Name = "Kawa", Price = 2.50m, Qty = 1, VAT = "23", JM = "szt" } };

                Message result = Fabryka.MakeReceipt(3).AddReceipt(Network(device), lines);

                Assert.True(result.Error);
                // The message carries the device's code 5. No ReceiptEnd is sent, but
                // CommunicationEnd still closes the session.
                Assert.Equal("Printer error (5)", result.Msg);
                Assert.Equal(new[] { "CommunicationInit2", "ReadVAT", "pFillPayment", "ReceiptBegin", "pReceiptItemEx", "CommunicationEnd" },
                    device.Calls.Select(c => c.Name).ToArray());
            }
        }

        [Fact]
        public void Elzab_connection_check_ends_the_communication()
        {
            using (var device = new FiscalDevice(c => c.Name == "ReadVAT" ? "0\t3\t2300\t800\t500" : "0"))
            {
                Parametr parametr = Network(device);
                // With TestVAT set, the check reads the rate table between opening and closing
                // communication.
                parametr.TestVAT = true;

                Message result = Fabryka.MakeReceipt(3).CheckConnection(parametr);

                Assert.False(result.Error, result.Msg);
                Assert.Equal(new[] { "CommunicationInit2", "ReadVAT", "CommunicationEnd" }, device.Calls.Select(c => c.Name).ToArray());
            }
        }
    }
}
