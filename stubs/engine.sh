#!/usr/bin/env bash
# Stand-in for the game engine, a game server outside this project that is not rebuilt here.
# It starts the bot command given as its arguments, as the engine starts a bot
# (stubs/engine.sh dotnet <dir>/MyBot.dll), writes it three turns of fixed game state, each
# closed by "go", and lets the bot's answers through to the screen. It simulates nothing and
# answers nothing itself.
"$@" <<'STATE'
P 11.0 11.0 0 10 2
P 3.25 5.0 1 100 5
P 18.0 17.0 2 100 5
P 4.0 14.0 0 20 3
P 14.0 2.0 1 40 4
F 1 20 1 3 10 4
F 2 30 2 0 9 5
go
P 11.0 11.0 0 10 2
P 3.25 5.0 1 105 5
P 18.0 17.0 2 105 5
P 4.0 14.0 0 20 3
P 14.0 2.0 1 44 4
F 1 20 1 3 10 3
F 2 30 2 0 9 4
F 2 15 2 4 15 14
go
P 11.0 11.0 0 10 2
P 3.25 5.0 1 5 5
P 18.0 17.0 2 110 5
P 4.0 14.0 0 20 3
P 14.0 2.0 1 48 4
go
STATE
