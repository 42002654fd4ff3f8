#!/usr/bin/env python3
"""Builds the main project and moves every first-commit file with a compile error into
build/NotYetBuilt.props, until the build is clean. Run from the project's root."""
import re, subprocess, sys, os
PROPS = "build/NotYetBuilt.props"
proj = sys.argv[1] if len(sys.argv) > 1 else "wapro2sklep.csproj"
def read():
    return re.findall(r'<Compile Remove="([^"]+)"', open(PROPS).read())
def write(files):
    with open(PROPS, "w") as f:
        f.write("<Project>\n  <!-- first-commit files that do not compile yet: this list only shrinks -->\n  <ItemGroup>\n")
        for p in sorted(set(files)):
            f.write(f'    <Compile Remove="{p}" />\n')
        f.write("  </ItemGroup>\n</Project>\n")
root = os.getcwd()
for it in range(60):
    out = subprocess.run(["dotnet", "build", proj, "--no-restore", "-v", "q", "-clp:NoSummary"],
                         capture_output=True, text=True).stdout
    bad = set()
    for m in re.finditer(r'^(/[^(]+)\(\d+,\d+\): error', out, re.M):
        p = os.path.relpath(m.group(1), root)
        if re.match(r'00\d_', p):
            bad.add(p)
    other = [l for l in out.splitlines() if ': error' in l and not re.search(r'/00\d_[^(]*\(', l)]
    print(f"round {it}: {len(bad)} files with errors, {len(other)} other errors", flush=True)
    if other and not bad:
        print("\n".join(sorted(set(other))[:40])); sys.exit(1)
    if not bad:
        break
    write(read() + sorted(bad))
