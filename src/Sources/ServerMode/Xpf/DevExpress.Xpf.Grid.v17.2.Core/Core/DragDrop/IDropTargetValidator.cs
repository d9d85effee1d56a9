/*
 * Declares a check that rates a drop position as allowed, disallowed or failed.
 */
namespace DevExpress.Xpf.Core.DragDrop.Native {
	public interface IDropTargetValidator {
		MoveValidationState Validate(DropPointer dropPointer);
	}
	public enum MoveValidationState { Allow, Disallow, Failed }
	public class DropPointer {
	}
}
