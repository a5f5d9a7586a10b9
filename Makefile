ki67.exe: src/*/*.cs stubs/*.cs
	mcs -r:System.Drawing -out:$@ $^

test: ki67.exe
	test "$$(mono ki67.exe tests/sample.png 1)" = 25
	! mono ki67.exe tests/blank.png
	@echo 2 passed, 0 failed
