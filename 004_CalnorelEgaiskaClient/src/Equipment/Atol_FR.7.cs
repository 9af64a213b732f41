namespace Equipment {
	public partial class Atol_FR : iRegister, System.IDisposable {
	}
}
