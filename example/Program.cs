/*
 * Places two tagged trains on layer 10 and sets up GameLogic and a FireInvoker, then, for each
 * "x,y" argument, runs the invoker's DoFire there and prints both counts.
 */
using UnityEngine;

foreach (float x in new[] { 0f, 2.4f })
{
    GameObject train = new GameObject("Train") { tag = "Train", layer = 10 };
    train.AddComponent<SpriteRenderer>();
    // For x = 0 the box spans -1 to 1; for x = 2.4 it spans 1.4 to 3.4, leaving a gap.
    train.AddComponent<Collider2D>().bounds = new Bounds { min = new Vector2(x - 1, -0.5f), max = new Vector2(x + 1, 0.5f) };
}

// AddComponent calls Awake, so the trains must already exist for trainCount to read 2.
GameLogic logic = new GameObject("GameLogic").AddComponent<GameLogic>();
FireInvoker invoker = new GameObject("FireInvoker").AddComponent<FireInvoker>();
invoker.firePrefab = new GameObject("Fire");
invoker.soundKaboom = new AudioClip { name = "Kaboom" };
invoker.soundNoTrains = new AudioClip { name = "No trains" };

foreach (string arg in args)
{
    string[] xy = arg.Split(',');
    invoker.transform.position = new Vector2(float.Parse(xy[0]), float.Parse(xy[1]));
    invoker.StartCoroutine(invoker.DoFire());
    System.Console.WriteLine($"Bolts: {logic.boltCount}, trains: {logic.trainCount}");
}
