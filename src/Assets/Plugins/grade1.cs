/*
 * Subclasses grade unchanged; all its fields come from grade.
 */
using UnityEngine;

public class grade1 : grade {

}
