/*
 * Drives the game lifecycle and the turn cycle. Starting or loading a game initializes the other
 * managers, and turns alternate between PlayerTurn and EnemyTurn. FinishPlayerTurn writes a backup
 * and switches to EnemyTurn; FinishEnemyTurn switches back, runs each manager's per-turn
 * processing and saves. Saves go through one SaveProcessor and, apart from SaveWithoutEncr, are
 * written only while isActiveGame is true.
 */
using System;
using UnityEngine;

public class GameManager : IManager {
  public static GameManager Instance { get; private set; }
  public bool isActiveGame { get; private set; }

  private SaveProcessor saveProcessor;

  public GameStates gameState;

  public void FinishGame() {
    isActiveGame = false;
  }

  private bool isClockTurned;
  private bool isEnemyTurned;

  public override void Initialize() {
    isloaded = false;
    Instance = this;

    DontDestroyOnLoad(transform.gameObject);

    isActiveGame = false;

    saveProcessor = new SaveProcessor();

    isloaded = true;
  }

  public void StartNewGame() {
    InitializeManagers();

    MapManager.Instance.StartNewGame();
    SetupManager.Instance.StartNewGame();
    AchivManager.Instance.OnStartNewGame();
    
    // isActiveGame is set before Save, because Save does nothing while it is false.
    isActiveGame = true;
    gameState = GameStates.PlayerTurn;
    Save();
  }

  private void InitializeManagers() {
    TrollsManager.Instance.Initialize();
    ScreenManager.Instance.Initialize();
    MapManager.Instance.Initialize();
    WorldManager.Instance.Initialize();
    TQManager.Instance.Initialize();
  }

  public bool IsPlayerTurn() {
    return gameState == GameStates.PlayerTurn;
  }

  public void FinishEnemyTurn() {
    isEnemyTurned = true;

    CheckFinishAIStep();

    ScreenManager.Instance.interfaceBlock.GetClock().MoveMoon();
  }

  private void CheckFinishAIStep() {
    // FinishEnemyTurn sets isEnemyTurned just before this call, so the block runs at the end of
    // every enemy turn.
    if (isEnemyTurned) {
      gameState = GameStates.PlayerTurn;
      WeatherManager.Instance.ProcessTurn();
      TrollsManager.Instance.UpdateView();
      LevelManager.Instance.ProcessAction(LevelTargetActions.EndTurn);
      TrollsManager.Instance.ProcessTurn();
      ScreenManager.Instance.mapScreen.ProcessTurn();
      AchivManager.Instance.ProcessTurn();
      Save();
    }
  }

  public void FinishPlayerTurn() {
    // The backup is taken before the state switches to EnemyTurn, so it holds the game as the
    // player's turn ended.
    SaveBackup();
    isClockTurned = false;
    isEnemyTurned = false;
    gameState = GameStates.EnemyTurn;
    
    PrefabLoader.ClearMemory();
  }

  public void LoadFromSavedData(lGameState data) {
    if (data != null) {
      LoadSaved(data);
    } else {
      LoadAsDefault();
    }
  }

  private void LoadSaved(lGameState data) {
    InitializeManagers();
    // A loaded game still runs MapManager's new-game setup, and SetupManager then applies the
    // saved data on top.
    MapManager.Instance.StartNewGame();
    
    SetupManager.Instance.StartLoadedGame(data);
    
    isActiveGame = data.isActiveGame;
    // Loaded games always resume on the player's turn, whatever state was saved.
    gameState = GameStates.PlayerTurn;
  }

  private void LoadAsDefault() {
    isActiveGame = false;
    
    SoundManager.Instance.PlayOnDefault();
    DonateManager.Instance.CheckDonationOnline();
  }

  public void Save() {
    if (isActiveGame) {
      saveProcessor.Save();
    }
  }

  public void SaveBackup() {
    if (isActiveGame) {
      saveProcessor.SaveBackup();
    }
  }

  public void SaveWithoutEncr() {
    saveProcessor.SaveWithoutEncr();
  }

  public void Load(Action FinishCallback) {
    saveProcessor.Load(FinishCallback);
  }

  public void OnApplicationPause(bool pause) {
    // Saves on pause only during the player's turn with no dialog open.
    if (isActiveGame && !DialogManager.Instance.isActiveDialog && gameState == GameStates.PlayerTurn) {
      saveProcessor.Save();
    }
  }
}
