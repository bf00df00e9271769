// Stand-in for the licence (registration) server behind regist.cgi, not its code.
// The boot's re-registration is a licence check that stays in force: this stand-in ALWAYS refuses
// (403), whatever was sent. There is no key, setting or field that makes it accept.
namespace GameServerStub {
	public static class RegistCgi {
		public static Answer Answer(Form form) {
			return new Answer(403, "registration refused: no licence server for this build");
		}
	}
}
