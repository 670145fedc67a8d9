// Plays the Unity engine's part: one frame a line of input.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Water;

// Builds a ground object tagged SOLO, a player with a Rigidbody and both camera scripts, and a
// water object with a material, then runs them frame by frame from standard input. Each frame it
// parses the axes and flag words, runs the physics step, moves the player, runs Update, and prints
// the state.
SceneManager.LoadScene("Cena");
var solo = new GameObject { tag = "SOLO" };
var player = new GameObject();
var rb = player.AddComponent<Rigidbody>();
var pos = player.AddComponent<ControleCamPos>();
pos.Velocidade = 5;
pos.VelCorrer = 2;
player.AddComponent<ControleCamRot>();
var water = new GameObject();
var mat = water.AddComponent<Renderer>().sharedMaterial = new Material();
mat.SetVector("WaveSpeed", new Vector4(1, 2, 0, 0));
mat.SetFloat("_WaveScale", 1);
water.AddComponent<WaterBasic>();
var ground = new Collision { gameObject = solo };

player.SendMessage("Awake");
player.SendMessage("Start");
// The run starts in contact with the SOLO-tagged object, and a line containing air sends the
// matching exit.
player.SendMessage("OnCollisionEnter", ground);
Console.WriteLine($"{Cursor.visible} {Cursor.lockState}");

string[] axes = ["Horizontal", "Vertical", "Mouse X", "Mouse Y"];
string line;
while ((line = Console.ReadLine()) != null)
{
    var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    for (var i = 0; i < 4; i++)
        Input.axes[axes[i]] = float.Parse(w[i]);
    // Cleared every frame, so shift counts only on the line that names it.
    Input.keys.Clear();
    if (w.Contains("shift"))
        Input.keys.Add(KeyCode.LeftShift);
    if (w.Contains("air"))
        player.SendMessage("OnCollisionExit", ground);
    Time.time += 0.02f;
    player.SendMessage("FixedUpdate");
    // Takes the place of physics: position moves by velocity times the same 0.02 step added to
    // Time.time.
    player.transform.position += rb.velocity * 0.02f;
    player.SendMessage("Update");
    water.SendMessage("Update");
    if (w.Contains("save"))
        pos.SalvarLocalizacao();
    if (w.Contains("continue"))
    {
        ControleCamPos.gameplay = 1;
        player.SendMessage("Start");
    }
    Console.WriteLine($"{player.transform.position} {rb.velocity} {player.transform.eulerAngles} {mat.GetVector("_WaveOffset")}");
}
