#!/bin/sh
# Lists the Windows API entry points that the project's code declares with [DllImport("<dll>")] (EntryPoint= or the
# method name) and that no stand-in bin/lib<dll>.so exports (nm -D), one per line: dll, entry point, where, declaration.
# Run from anywhere after `make`; -a lists every declared entry point, found or not.  Exit status 1 when some are missing.
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
exec python3 - "$here" "$root" "$@" <<'PY'
import os, re, subprocess, sys
here, root, every = sys.argv[1], sys.argv[2], "-a" in sys.argv[3:]
attr = re.compile(r'DllImport(?:Attribute)?\s*\(\s*"([^"]+)"([^\]]*)\]', re.S)
ext = re.compile(r'\bextern\s+[\w<>\[\].,\s]+?\b(\w+)\s*\(')
decl = {}
for part in ("001_BriraLin", "002_BriraLin", "003_ObroVikExtensions", "stubs", "example", "tests"):
    for d, _, files in os.walk(os.path.join(root, part)):
        if "/obj" in d or "/bin" in d: continue
        for f in files:
            if not f.endswith(".cs"): continue
            p = os.path.join(d, f); src = open(p, encoding="utf-8", errors="replace").read()
            for m in attr.finditer(src):
                if src[src.rfind("\n", 0, m.start()) + 1:m.start()].lstrip().startswith("//"): continue
                dll = re.sub(r"\.dll$", "", m.group(1).lower())
                args = m.group(2)
                e = ext.search(src, m.end())
                if not e or src[m.end():e.start()].count("\n") > 6: continue
                ep = re.search(r'EntryPoint\s*=\s*"([^"]+)"', args)
                exact = re.search(r'ExactSpelling\s*=\s*true', args)
                name = ep.group(1) if ep else e.group(1)
                line = src.count("\n", 0, e.start()) + 1
                text = " ".join(src[e.start():src.find(";", e.start())].split())
                decl.setdefault((dll, name), (bool(exact), f"{os.path.relpath(p, root)}:{line}", text))
exports = {}
def exported(dll):
    if dll not in exports:
        so = os.path.join(here, "bin", f"lib{dll}.so")
        out = subprocess.run(["nm", "-D", "--defined-only", so], capture_output=True, text=True).stdout if os.path.exists(so) else ""
        exports[dll] = {l.split()[-1] for l in out.splitlines() if l.strip()}
    return exports[dll]
missing = 0
for (dll, name), (exact, where, text) in sorted(decl.items()):
    names = {name} if exact else {name, name + "A", name + "W"}
    ok = bool(names & exported(dll))
    if not ok: missing += 1
    if every or not ok:
        print(f"{dll:10} {name:32} {'ok     ' if ok else 'MISSING'} {where}  {text}" if every else f"{dll:10} {name:32} {where}  {text}")
sys.exit(1 if missing else 0)
PY
