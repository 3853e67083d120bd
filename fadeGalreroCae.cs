/// <summary>
/// The last fade to black of the falling-Galrero scene (DialogoGalreroCae): fadeTrofeos, whose
/// static fade it sets.
/// </summary>
public class fadeGalreroCae : fadeTrofeos {
}
