public class Fade_In_Script4 : Fade_In_Script1 {
}
