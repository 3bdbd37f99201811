STUB = stubs/libole32.so
SESSION = example/session.txt

build:
	dotnet build src

$(STUB): stubs/ole32.c
	gcc -shared -fPIC -O2 -Wall -o $@ $<

test: $(STUB)
	LD_LIBRARY_PATH=$(CURDIR)/stubs PEN_SESSION=$(CURDIR)/tests/session.txt dotnet test tests

example: $(STUB)
	dotnet build example
	LD_LIBRARY_PATH=$(CURDIR)/stubs PEN_SESSION=$(abspath $(SESSION)) mono example/bin/Debug/net48/Example.exe

.PHONY: build test example
