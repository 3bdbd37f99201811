STUB = stubs/libole32.so
SESSION = example/session.txt

build:
	dotnet build src

$(STUB): stubs/ole32.c
	gcc -shared -fPIC -O2 -Wall -o $@ $<

# No tests yet: the build is the check.
test: build

example: $(STUB)
	dotnet build example
	LD_LIBRARY_PATH=$(CURDIR)/stubs PEN_SESSION=$(abspath $(SESSION)) mono example/bin/Debug/net48/Example.exe

.PHONY: build test example
