public class Fade_In_Script2 : Fade_In_Script1 {
}
