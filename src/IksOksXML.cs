/*
 * Declares a MonoBehaviour component that has no members of its own.
 */
using UnityEngine;
using System.Xml.Serialization;

public class IksOksXML : MonoBehaviour {
}
