# Builds the scripts on their stand-ins and runs the tests.
test:
	dotnet test tests
