# Builds everything (native Windows API stand-ins, then the solution) and runs the tests under Mono in Xvfb.
#   make test    build and run the tests
#   make start   build and start the example host that plays Word and loads the add-in
XUNIT := $(HOME)/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
export MONO_IOMAP := all

build:
	$(MAKE) -C stubs/Win32
	dotnet build BriraLin.sln -nologo -v:q -clp:NoSummary

test: build
	xvfb-run -a mono $(XUNIT) tests/bin/Debug/BriraLin.Tests.dll -noshadow -parallel none

start: build
	cd example/WordHost/bin/Debug && xvfb-run -a mono winword.exe

.PHONY: build test start
