# Stand-in for the makefile of the Target Simulation Module (TSM), configuration HostPC_GCC: builds a VPU with GNU make
# and gcc into a shared object <module>.so with its map file <module>.map. The BuildManager runs it in the VPU's module
# directory as
#   make -f <this file> APP=<module> TARGET=HostPC_GCC [CODE_COVERAGE=ON] [CODESIZE=ON]
# after writing the makefile fragment <module>/HostPC_GCC/<module>.mk, which lists the VPU's files and settings.
# Code size analysis is not supported on HostPC (the BuildManager refuses it).

TSM_DIR := $(patsubst %/,%,$(dir $(lastword $(MAKEFILE_LIST))))
BUILD_DIR := $(APP)/$(TARGET)
FRAGMENT := $(BUILD_DIR)/$(APP).mk

CC := gcc
CFLAGS := -fPIC -g
LDFLAGS := -shared

include $(FRAGMENT)

CFLAGS += $(COMPILER_OPTIONS) $(addprefix -I,$(INCLUDE_DIRECTORIES) $(TSM_DIR)/include)
ifeq ($(CODE_COVERAGE),ON)
CFLAGS += --coverage
LDFLAGS += --coverage
endif
ifeq ($(VERBOSE_MODE),ON)
Q :=
else
Q := @
endif

C_SOURCES := $(APP_SOURCEFILES) $(FRAME_SOURCEFILES)
ASM_SOURCES := $(APP_ASSEMBLERFILES) $(FRAME_ASSEMBLERFILES)
OBJECTS := $(addprefix $(BUILD_DIR)/,$(addsuffix .o,$(basename $(notdir $(C_SOURCES) $(ASM_SOURCES)))))
BINARY := $(BUILD_DIR)/$(APP).so

vpath %.c $(sort $(dir $(C_SOURCES)))
vpath %.s $(sort $(dir $(ASM_SOURCES)))
vpath %.S $(sort $(dir $(ASM_SOURCES)))

.PHONY: all
all: $(BINARY)
	@echo MAKE PROCESS SUCCEEDED

$(BINARY): $(OBJECTS) $(APP_OBJECTFILES) $(FRAME_OBJECTFILES) $(APP_LIBRARYFILES) $(FRAME_LIBRARYFILES)
	@echo Linking $@
	$(Q)$(CC) $(LDFLAGS) -o $@ $^ -Wl,-Map=$(BUILD_DIR)/$(APP).map

# The fragment is written anew for each build: everything is compiled with its current settings.
$(OBJECTS): $(FRAGMENT)

$(BUILD_DIR)/%.o: %.c
	@echo Compiling $<
	$(Q)$(CC) $(CFLAGS) -c -o $@ $<

$(BUILD_DIR)/%.o: %.s
	@echo Assembling $<
	$(Q)$(CC) $(CFLAGS) -c -o $@ $<

$(BUILD_DIR)/%.o: %.S
	@echo Assembling $<
	$(Q)$(CC) $(CFLAGS) -c -o $@ $<
