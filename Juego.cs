// Hace de Unity: escena 0 y un cuadro por línea de teclas.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using static UnityEngine.MonoBehaviour;

GameObject jugador;
MovePlayer movimiento;
Rigidbody2D cuerpo;
Respawn peligro;
Win meta;

// Finds a non-public instance method by name through reflection and calls it, so the scripts'
// Start, Update and OnTriggerEnter2D run without being public.
void Llamar(object objeto, string metodo, params object[] argumentos) =>
    objeto.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(objeto, argumentos);

// Returns a Collider2D on a new object at (x, y); Overlaps measures distance to a unit square
// centred there.
Collider2D Caja(float x, float y)
{
    var caja = new GameObject();
    caja.transform.position = new(x, y, 0);
    return caja.AddComponent<Collider2D>();
}

// Builds the same scene whatever the index. It lays a floor of 19 boxes from x=-9 to 9 at y=-1,
// puts a hazard at x=-5 and a goal at x=8, and calls Start last, after every field is set.
void Cargar(int escena)
{
    Physics2D.ground = Enumerable.Range(-9, 19).Select(x => Caja(x, -1)).ToList();
    jugador = Caja(0, 0).gameObject;
    jugador.tag = "Player";
    cuerpo = jugador.AddComponent<Rigidbody2D>();
    jugador.AddComponent<Animator>();
    movimiento = jugador.AddComponent<MovePlayer>();
    movimiento.velocidad = 5;
    movimiento.fuerzaSalto = 8;
    movimiento.pisandoSuelo = 0.6f;
    movimiento.cantidadSalto = 1;
    movimiento.tocandoElSuelo = jugador.transform;
    peligro = Caja(-5, 0).gameObject.AddComponent<Respawn>();
    peligro.Reaparecer = new GameObject();
    peligro.PlayerS = jugador;
    meta = Caja(8, 0).gameObject.AddComponent<Win>();
    meta.YouWin = new GameObject { activeSelf = false };
    Llamar(movimiento, "Start");
}

SceneManager.sceneBuilder = Cargar;
Cargar(0);
while ((Input.keys = Console.ReadLine()) != null)
{
    Llamar(movimiento, "Update");
    // Using ref means the writes below change the transform itself rather than a copy.
    ref var posicion = ref jugador.transform.position;
    var antes = posicion;
    // Gravity takes 2 off velocity.y each frame, and position moves a tenth of velocity. For
    // example, a jump to 8 becomes 6 and rises 0.6 in that frame.
    cuerpo.velocity.y -= 2;
    posicion.x += cuerpo.velocity.x / 10;
    posicion.y += cuerpo.velocity.y / 10;
    if (posicion.y < 0)
    {
        posicion.y = cuerpo.velocity.y = 0;
    }
    foreach (var disparador in new MonoBehaviour[] { peligro, meta })
    {
        var caja = disparador.GetComponent<Collider2D>();
        // A trigger fires only on the frame the player first comes within reach, not on every
        // frame it stays inside.
        if (caja.Overlaps(posicion, 0.5f) && !caja.Overlaps(antes, 0.5f))
        {
            Llamar(disparador, "OnTriggerEnter2D", movimiento.GetComponent<Collider2D>());
        }
    }
    // Each input line counts as 0.1 seconds. Due calls are removed before they run, so an Invoke
    // made during a call stays queued.
    clock += 0.1f;
    var debidas = invocations.FindAll(i => i.time <= clock);
    invocations.RemoveAll(debidas.Contains);
    debidas.ForEach(i => Llamar(i.target, i.methodName));
    Console.WriteLine($"x={jugador.transform.position.x} y={jugador.transform.position.y} escala={jugador.transform.localScale.x} YouWin={meta.YouWin.activeSelf}");
}
