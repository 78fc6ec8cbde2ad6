/*
 * Checks that starting the client builds the app from its config and registers every game state.
 * GameClient.Start is given only a port, and the app's init args then report that port with the
 * loopback address. Each game state type maps to its own singleton. Dispose stops the client after
 * each test, so every test starts from a fresh client.
 */
using System;
using torvatra;
using ValnoZa;
using Xunit;

public class StartTests : IDisposable
{
    public void Dispose()
    {
        GameClient.Stop();
    }

    [Fact]
    public void MainCsBuildsTheAppFromPersistentConfigAndRegistersEveryState()
    {
        GameClient.Start(23456);

        // The args are read back from the running app, so they show what Start really configured
        // rather than what was passed in.
        ValnoZaArgs args = ValnoZaApp.app.getInitArgs();
        Assert.Equal("127.0.0.1", args.ip);
        Assert.Equal(23456, args.port);
        // Assert.Same checks reference identity, so a state registered as a new instance instead
        // of its singleton fails here; note that GameState_LoadData is expected to map to
        // UpdateState.
        GameStateManager states = GameStateManager.Instance;
        Assert.Same(GoState.Instance, states.GetGameState(GAME_STATE_TYPE.GameState_Go));
        Assert.Same(LoginState.Instance, states.GetGameState(GAME_STATE_TYPE.GameState_Login));
        Assert.Same(UpdateState.Instance, states.GetGameState(GAME_STATE_TYPE.GameState_LoadData));
        Assert.Same(SelectAvatarState.Instance, states.GetGameState(GAME_STATE_TYPE.GameState_SelectAvatar));
        Assert.Same(EnterServerState.Instance, states.GetGameState(GAME_STATE_TYPE.GameState_EnterGameServer));
        Assert.Same(MainCityState.Instance, states.GetGameState(GAME_STATE_TYPE.GameState_MainCity));
        Assert.Same(GameLobbyState.Instance, states.GetGameState(GAME_STATE_TYPE.GameState_Lobby));
        Assert.Same(GameCarbonState.Instance, states.GetGameState(GAME_STATE_TYPE.GameState_Carbon));
        Assert.Same(HomeLandState.Instance, states.GetGameState(GAME_STATE_TYPE.GameState_HomeLand));
        Assert.Same(ResultState.Instance, states.GetGameState(GAME_STATE_TYPE.GameState_Result));
    }
}
