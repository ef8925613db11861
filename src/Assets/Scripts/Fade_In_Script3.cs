public class Fade_In_Script3 : Fade_In_Script1 {
}
