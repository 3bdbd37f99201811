build:
	dotnet build src

# No tests yet: the build is the check.
test: build

.PHONY: build test
