#!/usr/bin/env python3
"""Recomputes a project's list of files left out of the build.

Builds the project with every file in, leaves out each file that reports a compile error (noting its first error),
and builds again until the rest compiles (the compiler binds method bodies only once no declaration fails, so
leaving files out brings the next errors to light). Referenced projects must be built first.

  leftout.py Project.csproj [...]            writes the list into the csproj's ItemGroup marked
                                             Condition="'$(IncludeAll)' != 'true'"
  leftout.py --name NAME Project.csproj      private run while a part is being written: writes nothing in the
                                             tree; the list goes to /tmp/leftout-NAME.props, every error of
                                             every round to /tmp/leftout-NAME.log
"""
import re, subprocess, sys, os, html

ERR = re.compile(r"^(?P<file>[^(\n]+?)\((?P<line>\d+),\d+\): error (?P<code>\w+): (?P<msg>.*?) \[(?P<proj>[^\]]+)\]$")
GROUP = re.compile(r"(  <ItemGroup Condition=\"'\$\(IncludeAll\)' != 'true'\">\n)(.*?)(  </ItemGroup>)", re.S)

def items(left):
    return "".join(f"    <Compile Remove=\"{html.escape(f)}\" /> <!-- {html.escape(e, quote=False).replace('--', '- -')} -->\n"
                   for f, e in sorted(left.items()))

def main():
    args = sys.argv[1:]
    name = None
    if args and args[0] == "--name":
        name, args = args[1], args[2:]
    for proj in args:
        proj = os.path.abspath(proj)
        root = os.path.dirname(proj)
        text = open(proj).read()
        cmd = ["dotnet", "build", proj, "--no-restore", "-nologo", "-v:q", "-clp:NoSummary",
               "-p:BuildProjectReferences=false"]
        if name:
            props = f"/tmp/leftout-{name}.props"
            cmd += ["-p:IncludeAll=true", f"-p:LeftOutFile={props}", f"-p:IntermediateOutputPath=/tmp/obj-{name}/"]
            if "<ProjectReference" not in text:
                cmd += [f"-p:OutDir=/tmp/out-{name}/"]
            log = open(f"/tmp/leftout-{name}.log", "w")
        left = {}
        def write():
            if name:
                open(props, "w").write(f"<Project>\n  <ItemGroup>\n{items(left)}  </ItemGroup>\n</Project>\n")
            else:
                m = GROUP.search(text)
                open(proj, "w").write(text[:m.start(2)] + items(left) + text[m.end(2):])
        write()
        for rnd in range(80):
            out = subprocess.run(cmd, capture_output=True, text=True).stdout
            errs = {}
            for line in out.splitlines():
                m = ERR.match(line.strip())
                if not m:
                    continue
                if name:
                    log.write(f"round {rnd}: {line.strip()}\n")
                f = os.path.relpath(os.path.abspath(os.path.join(root, m["file"])), root)
                errs.setdefault(f, f"{m['code']} line {m['line']}: {m['msg']}"[:160])
            if not errs:
                if "error" in out and "Build FAILED" in out:
                    print(out[-3000:]); sys.exit(1)
                break
            bad = [f for f in errs if f.startswith("obj") or f.startswith("/")]
            if bad:
                print("errors outside the project's sources:", bad); sys.exit(1)
            left.update(errs)
            write()
        print(f"{os.path.basename(proj)}: {len(left)} files left out")
        if name:
            for f, e in sorted(left.items()):
                print(f"  {f}: {e}")

main()
