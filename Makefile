# make test: builds the player, the example and the scripts on their stand-ins, and runs the tests.
# make start: runs the example in the player, with the nearby peers of GAMEKIT_PEERS.
GAMEKIT_PEERS ?= ana=Ana,luis=Luis
export GAMEKIT_PEERS

test: bin/player
	dotnet test tests

start: bin/player
	dotnet build example/Escena.csproj -v q -nologo
	bin/player example/bin/Debug/net48/Escena.exe

bin/player: stubs/player/player.c
	mkdir -p bin
	gcc -Wall -o $@ $< $$(pkg-config --cflags --libs mono-2)
