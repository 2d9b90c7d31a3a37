using Xunit;
public class Humo { [Fact] public void Arranca() { Juego.Nuevo(); Juego.Arrancar(); Juego.SinErrores(); } }
