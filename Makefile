# Builds everything (native Windows API stand-ins, then the solution) and runs the tests under Mono in Xvfb.
#   make test    build and run the tests
#   make start   build and start the example host that plays Word and loads the add-in
XUNIT := $(HOME)/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe

build:
	$(MAKE) -C stubs/Win32
	dotnet build BriraLin.sln -nologo -v:q -clp:NoSummary

# The result is read from the runner's report: under Mono a double-buffered control whose buffer was never made can
# crash the finalizer thread as the process ends, after every test has run and the report is written, and the
# process may also fail to end; the run is bounded for that.
test: build printer
	rm -f tests/bin/results.xml
	-timeout 900 xvfb-run -a mono $(XUNIT) tests/bin/Debug/BriraLin.Tests.dll -noshadow -noappdomain -parallel none -xml tests/bin/results.xml
	grep -o '<assembly [^>]*' tests/bin/results.xml | grep ' failed="0"' | grep -q ' errors="0"'

# The Page Setup and page size tests need an installed printer (Mono lists printers and their papers from CUPS): a
# CUPS queue with a generic PostScript driver that prints to /dev/null. cupsd is started when none runs (as root), the
# queue is added when missing and made the default when there is none.
PRINTER := BriraLinTest
printer:
	lpstat -r 2>/dev/null | grep -qx 'scheduler is running' || cupsd
	lpstat -p $(PRINTER) >/dev/null 2>&1 || lpadmin -p $(PRINTER) -E -v file:/dev/null -m drv:///sample.drv/generic.ppd
	lpstat -d 2>/dev/null | grep -q '^system default destination:' || lpadmin -d $(PRINTER)

start: build
	cd example/WordHost/bin/Debug && xvfb-run -a mono winword.exe

.PHONY: build test printer start
