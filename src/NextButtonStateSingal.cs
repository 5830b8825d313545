/*
 * A signal carrying a NextButtonState; the tests receive the value passed to SetNextButtonState
 * through it.
 */
using TabTale;

public class NextButtonStateSingal : Signal<NextButtonState> { }
