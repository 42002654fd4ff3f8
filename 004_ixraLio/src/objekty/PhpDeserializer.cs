/*
 * Turns a string in PHP's serialize format into .NET values: arrays become Dictionary<object,
 * object>, plus string, int, double, bool and null. One cursor, _pos, walks _data, and each reader
 * advances it past what it consumes. ParseValue reads a type letter, dispatches on it, and
 * recurses for array keys and values. String lengths are declared in encoded bytes, so
 * ReadStringBytes converts them into a count of UTF-16 chars.
 */
using System;
using System.Collections.Generic;
using System.Globalization;


namespace ixraLio.objekty
{
    public class PhpDeserializer
    {
        private readonly string _data;
        private readonly System.Text.Encoding _enc;
        /// <summary>
        /// Index of the next unread char. Deserialize does not reset it, so a second call continues
        /// where the first stopped.
        /// </summary>
        private int _pos;

        public PhpDeserializer(string data, System.Text.Encoding encoding = null)
        {
            _data = data ?? throw new ArgumentNullException(nameof(data));
            // The encoding only matters for counting string bytes; when null, UTF-8 is used.
            _enc = encoding ?? System.Text.Encoding.UTF8;
            _pos = 0;
        }

        public object Deserialize()
        {
            return ParseValue();
        }

        private object ParseValue()
        {
            // This read sits outside the try, so running past the end of the data throws an
            // unwrapped IndexOutOfRangeException.
            char t = _data[_pos++];
            try
            {
                switch (t)
                {
                    case 'a':
                        Expect(':');
                        // The count is of key/value pairs: a:2:{i:0;s:1:"x";i:1;N;} yields two
                        // entries.
                        int count = ReadInt();
                        Expect(':');
                        Expect('{');
                        var arr = new Dictionary<object, object>();
                        for (int i = 0; i < count; i++)
                        {
                            var key = ParseValue();
                            var value = ParseValue();
                            // A repeated key overwrites the earlier value. Boxed int 1 and string
                            // "1" are distinct keys.
                            arr[key] = value;
                        }
                        // An array closes with '}' and has no trailing ';'.
                        Expect('}');
                        return arr;
                    case 's':
                        Expect(':');
                        int byteLen = ReadInt();
                        Expect(':');
                        Expect('"');
                        // For s:2:"é"; with UTF-8, é takes 2 bytes, so byteLen 2 consumes a single
                        // char.
                        string s = ReadStringBytes(byteLen);
                        Expect('"');
                        Expect(';');
                        return s;
                    case 'i':
                        Expect(':');
                        int i2 = ReadInt();
                        Expect(';');
                        return i2;
                    case 'd':
                        Expect(':');
                        string dNum = ReadUntil(';');
                        Expect(';');
                        // The invariant culture makes '.' the decimal separator whatever the
                        // machine locale.
                        return double.Parse(dNum, CultureInfo.InvariantCulture);
                    case 'b':
                        Expect(':');
                        char b = _data[_pos++];
                        Expect(';');
                        // Any char other than '1' yields false.
                        return b == '1';
                    case 'N':
                        Expect(';');
                        return null;
                    default:
                        throw new NotSupportedException($"Nieobsługiwany typ: {t} na pozycji {_pos - 1}");
                }
            }
            catch (FormatException ex)
            {
                // złap błąd i rzuć bardziej zrozumiały
                throw new FormatException($"Błąd formatu danych na pozycji {_pos - 1}: {ex.Message}", ex);
            }
            catch (Exception ex)
            {
                // This wraps other errors, such as NotSupportedException or an OverflowException
                // from int.Parse. Nested arrays add one wrapping layer per level.
                throw new Exception($"Nieoczekiwany błąd podczas deserializacji na pozycji {_pos - 1}: {ex.Message}", ex);
            }
        }

        private void Expect(char c)
        {
            if (_pos >= _data.Length || _data[_pos] != c)
            {
                // Hitting the end of the data is reported as '\0'.
                char found = _pos < _data.Length ? _data[_pos] : '\0';
                throw new FormatException($"Oczekiwano '{c}' na pozycji {_pos}, znaleziono '{found}'");
            }
            _pos++;
        }

        private int ReadInt()
        {
            int start = _pos;
            // The leading minus is optional. With no digits after it, int.Parse gets "" or "-" and
            // throws FormatException.
            if (_data[_pos] == '-') _pos++;
            while (_pos < _data.Length && char.IsDigit(_data[_pos])) _pos++;
            return int.Parse(_data.Substring(start, _pos - start), CultureInfo.InvariantCulture);
        }

        private string ReadUntil(char end)
        {
            int start = _pos;
            while (_pos < _data.Length && _data[_pos] != end) _pos++;
            // The terminator is left unconsumed for the caller's Expect. If it never appears,
            // reading stops at the end of the data.
            return _data.Substring(start, _pos - start);
        }

        /// <summary>
        /// Odczytuje `byteLen` bajtów z _data zaczynając od bieżącej pozycji _pos,
        /// dekoduje je do stringa (obsługuje UTF-8 wieloznakowe) i przesuwa _pos
        /// o tyle znaków (UTF-16 code units) ile odczytano, żeby potem odczytać
        /// znak '"' zakończenia.
        /// </summary>
        private string ReadStringBytes(int byteLen)
        {
            int start = _pos;
            int accumulatedBytes = 0;
            int charsConsumed = 0;

            // idziemy znak po znaku, liczymy ile bajtów zajmuje każdy
            while (accumulatedBytes < byteLen)
            {
                if (start + charsConsumed >= _data.Length)
                    throw new FormatException("String w danych krótszy niż zadeklarowana długość w bajtach.");

                char ch = _data[start + charsConsumed];
                // A surrogate pair is counted as one unit: an emoji is 4 bytes in UTF-8, whereas
                // counting each half alone gives 3 + 3.
                if (char.IsHighSurrogate(ch) && start + charsConsumed + 1 < _data.Length && char.IsLowSurrogate(_data[start + charsConsumed + 1]))
                {
                    accumulatedBytes += _enc.GetByteCount(new char[] { ch, _data[start + charsConsumed + 1] });
                    charsConsumed += 2;
                    continue;
                }
                // bezpieczne: enc.GetByteCount(new[] { ch })
                accumulatedBytes += _enc.GetByteCount(new char[] { ch });
                charsConsumed++;
            }

            // This catches a char that overshoots the limit: byteLen 1 with é first counts 2 and
            // throws.
            if (accumulatedBytes != byteLen)
                throw new FormatException($"Długość stringa w bajtach nie zgadza się (oczekiwano {byteLen}, policzono {accumulatedBytes}).");

            // The cursor moves only after the byte count matches, leaving it on the closing '"'.
            string result = _data.Substring(start, charsConsumed);
            _pos += charsConsumed;
            return result;
        }
    }
}
