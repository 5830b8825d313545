/*
 * A signal carrying a bool; the tests receive the value passed to SetNextButtonEnable through it.
 */
using TabTale;

public class NextButtonEnableSingal : Signal<bool> { }
