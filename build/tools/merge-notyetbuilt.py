#!/usr/bin/env python3
"""git merge driver for build/NotYetBuilt.props: a file stays listed when both sides keep it, or when
either side added it. Set up once per clone:
  git config merge.notyetbuilt.driver "python3 build/tools/merge-notyetbuilt.py %O %A %B" """
import re, sys
o, a, b = (set(re.findall(r'<Compile Remove="([^"]+)"', open(p).read())) for p in sys.argv[1:4])
keep = (a & b) | (a - o) | (b - o)
with open(sys.argv[2], "w") as f:
    f.write("<Project>\n  <!-- first-commit files that do not compile yet: this list only shrinks -->\n  <ItemGroup>\n")
    for p in sorted(keep):
        f.write(f'    <Compile Remove="{p}" />\n')
    f.write("  </ItemGroup>\n</Project>\n")
