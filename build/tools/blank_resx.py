#!/usr/bin/env python3
"""Writes a .resx with blank placeholder art for the resources a Designer file (or a Resources class)
asks for. Usage: blank_resx.py OUT.resx name:Kind ...  (Kind: Image, Bitmap, Icon, Bytes, or String=text)
Images are 16x16 transparent PNGs, icons 16x16 transparent 32-bit icons, Bytes a transparent PNG."""
import base64, struct, sys, zlib
from xml.sax.saxutils import escape

def png(w=16, h=16):
    raw = b''.join(b'\x00' + b'\x00\x00\x00\x00' * w for _ in range(h))
    def chunk(t, d):
        return struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d) & 0xffffffff)
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 6, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(raw)) + chunk(b'IEND', b''))

def ico(w=16, h=16):
    xor = b'\x00' * (w * h * 4)
    andmask = b'\x00' * (((w + 31) // 32) * 4 * h)
    bih = struct.pack('<IiiHHIIiiII', 40, w, h * 2, 1, 32, 0, len(xor) + len(andmask), 0, 0, 0, 0)
    img = bih + xor + andmask
    return struct.pack('<HHH', 0, 1, 1) + struct.pack('<BBBBHHII', w, h, 0, 0, 1, 32, len(img), 22) + img

HEAD = '''<?xml version="1.0" encoding="utf-8"?>
<root>
  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>
  <resheader name="version"><value>2.0</value></resheader>
  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <assembly alias="System.Drawing" name="System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" />
'''
out = [HEAD]
for spec in sys.argv[2:]:
    name, kind = spec.split(':', 1)
    if kind in ('Image', 'Bitmap'):
        out.append(f'  <data name="{escape(name)}" type="System.Drawing.Bitmap, System.Drawing" mimetype="application/x-microsoft.net.object.bytearray.base64">\n    <value>{base64.b64encode(png()).decode()}</value>\n  </data>\n')
    elif kind == 'Icon':
        out.append(f'  <data name="{escape(name)}" type="System.Drawing.Icon, System.Drawing" mimetype="application/x-microsoft.net.object.bytearray.base64">\n    <value>{base64.b64encode(ico()).decode()}</value>\n  </data>\n')
    elif kind == 'Bytes':
        out.append(f'  <data name="{escape(name)}" type="System.Byte[], mscorlib">\n    <value>{base64.b64encode(png()).decode()}</value>\n  </data>\n')
    elif kind.startswith('String='):
        out.append(f'  <data name="{escape(name)}" xml:space="preserve">\n    <value>{escape(kind[7:])}</value>\n  </data>\n')
    else:
        raise SystemExit('unknown kind ' + kind)
out.append('</root>\n')
open(sys.argv[1], 'w', encoding='utf-8').write(''.join(out))
